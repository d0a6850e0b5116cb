// The host's part for one short one-player match: builds the objects in code, as a scene would
// hold them, and runs the stand-in engine's player loop at 30 frames a second.
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;

static class Program
{
	/// <summary>
	/// Each PlayerLoop.Frame call advances Time.time by this times Time.timeScale, so 30 calls make
	/// one second at scale 1.
	/// </summary>
	const float FrameSeconds = 1f / 30;

	/// <summary>
	/// Every body gets a Collider before its Rigidbody and starts 2.5 up; the host later passes the
	/// ball's collider in a trigger message.
	/// </summary>
	static Rigidbody Body(string name, float x, float z)
	{
		var body = new GameObject(name);
		body.AddComponent<Collider>();
		body.transform.position = new Vector3(x, 2.5f, z);
		return body.AddComponent<Rigidbody>();
	}

	static Transform Sound(string name)
	{
		var sound = new GameObject(name);
		sound.AddComponent<AudioSource>();
		return sound.transform;
	}

	static void Run(float seconds)
	{
		// Run(FrameSeconds) plays exactly one frame, and Run(6) plays about 180, give or take one
		// from float rounding.
		for (float played = 0; played < seconds; played += FrameSeconds)
			PlayerLoop.Frame(FrameSeconds);
	}

	static void Main()
	{
		var ball = Body("top", 0, 0);
		var player1 = Body("Player1", -2, 0);
		var player2 = Body("Player2", -10, 3.7f);
		var player3 = Body("Player3", -20, 0);

		// All references are set before the first frame, which sends Main and Start to each new
		// script.
		var control = player1.gameObject.AddComponent<centreOfMass1>();
		control.rb = player1;
		control.rb2 = player2;
		control.rb3 = player3;
		control.ball = ball.transform;
		control.KickSound = Sound("KickSound");
		control.anim = new GameObject("Leg").AddComponent<Animation>();
		control.PlayerText = new GameObject("PlayerText");

		var goal = new GameObject("HomeGoal").AddComponent<goalDedectHome>();
		goal.ball = ball.gameObject;
		goal.scoreText = new GameObject("ScoreText").AddComponent<Text>();
		goal.player1 = player1;
		goal.player2 = player2;
		goal.player3 = player3;
		goal.rakip1 = Body("Rakip1", 4.2f, -3.7f);
		goal.rakip2 = Body("Rakip2", 4.2f, 3.7f);
		goal.rakip3 = Body("Rakip3", 14.1f, 0);
		goal.CrowdSound = Sound("CrowdSound");
		goal.whistlleSound = Sound("WhistleSound");

		// The axis is set before the frame so that the script reads it, and it keeps that value
		// for the rest of the run.
		CrossPlatformInputManager.SetAxis("Horizontal", 1);
		Run(FrameSeconds);
		Console.WriteLine("Horizontal axis 1, Player1's centre of mass: " + player1.centerOfMass);

		ball.transform.position = new Vector3(-28, 2, 0);
		goal.gameObject.SendMessage("OnTriggerEnter", ball.GetComponent<Collider>());
		Run(FrameSeconds);
		Console.WriteLine("Ball in the home goal, score label: " + goal.scoreText.text);

		// Six seconds covers the restart after the goal, so the players should no longer be
		// kinematic by the last print.
		Run(6);
		Console.WriteLine("After 6 s, ball at " + ball.transform.position);
		Console.WriteLine("Players kinematic: " + (player1.isKinematic || player2.isKinematic || player3.isKinematic));
	}
}
