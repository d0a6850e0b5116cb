/*
 * Counts goals scored into this trigger and runs the kickoff reset after each one. When the object
 * named "top" enters, OnTriggerEnter raises isGoal, adds a point, plays the crowd sound and starts
 * Wait. While isGoal is true, Update freezes all six bodies, slides them toward fixed kickoff
 * spots and damps the ball's bounce. Wait respawns the ball, restores physics and clears isGoal
 * last, which ends that per-frame repositioning.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;


[System.Serializable]
public class goalDedectAway : MonoBehaviour
{

	public GameObject ball;
	public Text scoreText; 
	/// <summary>
	/// Goals counted by this trigger; shown in scoreText and mirrored to the "rakipScore" pref.
	/// </summary>
	public int score;

	public Rigidbody player1;
	public Rigidbody player2;
	public Rigidbody player3;
	public Rigidbody rakip1;
	public Rigidbody rakip2;
	public Rigidbody rakip3;
	
	public float speed;
	public float speedTop;

	/// <summary>
	/// Set on a goal and cleared only at the end of Wait; it gates both the reset in Update and any
	/// further scoring.
	/// </summary>
	public bool isGoal;
	
	public Transform CrowdSound;
	public Transform whistlleSound;


	public virtual void  Start (){
		speed = 10;
		speedTop = 5;
		score = 0;
		UpdateScore ();
	}
	
	public virtual void  OnTriggerEnter ( Collider col   ){
		// A goal already being reset is not counted again, so only one Wait runs at a time.
		if (col.gameObject.name == "top" && !isGoal)
		{
			isGoal = true;
			AddScore(1);
			UpdateScore ();
			CrowdSound.GetComponent<AudioSource>().Play();
			StartCoroutine(Wait());
		}
	}

	public virtual void  Update (){
		// Written every frame, not only on goals, so the pref follows score within one frame of
		// any change.
		PlayerPrefs.SetInt("rakipScore", score);
			if (isGoal)
			{
			// Kinematic bodies ignore forces, so the MoveTowards calls below are not fought by
			// physics.
			player1.isKinematic = true;
			player2.isKinematic = true;
			player3.isKinematic = true;
			
			rakip1.isKinematic = true;
			rakip2.isKinematic = true;
			rakip3.isKinematic = true;

			ball.GetComponent<Collider>().material.bounciness = 0.01F; 
			
			//İlerlemenin devamlılığı için hesaplanıyot
			float step = speed * Time.deltaTime;
			// Each body moves at most step units per frame toward its spot: at 60 fps step is
			// about 10/60 = 0.17, so a player 5 units away arrives in about half a second.
			player1.transform.position = Vector3.MoveTowards(player1.transform.position, new Vector3(-10, 2.5F, -3.7F), step);
			player2.transform.position = Vector3.MoveTowards(player2.transform.position, new Vector3(-10, 2.5F, 3.7F), step);
			player3.transform.position = Vector3.MoveTowards(player3.transform.position, new Vector3(-20, 2.5F, 0), step);
			
			rakip1.transform.position = Vector3.MoveTowards(rakip1.transform.position, new Vector3(4.2F, 2.5F, -3.7F), step);
			rakip2.transform.position = Vector3.MoveTowards(rakip2.transform.position, new Vector3(4.2F, 2.5F, 3.7F), step);
			rakip3.transform.position = Vector3.MoveTowards(rakip3.transform.position, new Vector3(14.1F, 2.5F, 0), step);
			
		// Zeroes the x component of each rotation quaternion, and the block below zeroes z,
		// leaving only y and w.
		player1.transform.rotation = new Quaternion(0, player1.transform.rotation.y, player1.transform.rotation.z, player1.transform.rotation.w);
		player2.transform.rotation = new Quaternion(0, player2.transform.rotation.y, player2.transform.rotation.z, player2.transform.rotation.w);
		player3.transform.rotation = new Quaternion(0, player3.transform.rotation.y, player3.transform.rotation.z, player3.transform.rotation.w);
		
		rakip1.transform.rotation = new Quaternion(0, rakip1.transform.rotation.y, rakip1.transform.rotation.z, rakip1.transform.rotation.w);
		rakip2.transform.rotation = new Quaternion(0, rakip2.transform.rotation.y, rakip2.transform.rotation.z, rakip2.transform.rotation.w);
		rakip3.transform.rotation = new Quaternion(0, rakip3.transform.rotation.y, rakip3.transform.rotation.z, rakip3.transform.rotation.w);
		
		player1.transform.rotation = new Quaternion(player1.transform.rotation.x, player1.transform.rotation.y, 0, player1.transform.rotation.w);
		player2.transform.rotation = new Quaternion(player2.transform.rotation.x, player2.transform.rotation.y, 0, player2.transform.rotation.w);
		player3.transform.rotation = new Quaternion(player3.transform.rotation.x, player3.transform.rotation.y, 0, player3.transform.rotation.w);
		
		rakip1.transform.rotation = new Quaternion(rakip1.transform.rotation.x, rakip1.transform.rotation.y, 0, rakip1.transform.rotation.w);
		rakip2.transform.rotation = new Quaternion(rakip2.transform.rotation.x, rakip2.transform.rotation.y, 0, rakip2.transform.rotation.w);
		rakip3.transform.rotation = new Quaternion(rakip3.transform.rotation.x, rakip3.transform.rotation.y, 0, rakip3.transform.rotation.w);
		}
	}
	
	public virtual void  AddScore ( int newScoreValue   ){
		score += newScoreValue;
		UpdateScore();
	}
	
	public virtual void  UpdateScore (){
		scoreText.text = string.Empty + score;
	}

	public virtual IEnumerator Wait (){
		
		yield return new WaitForSeconds(4);
		// Four seconds after the goal the ball is frozen and deactivated while it is moved to (-3,
		// 12, 0).
		ball.GetComponent<Rigidbody>().isKinematic = true;
		ball.SetActive (false);
		ball.transform.position = new Vector3(-3, 12, 0);
		ball.SetActive (true);
		yield return new WaitForSeconds(2);
		ball.GetComponent<Rigidbody>().isKinematic = false;
		player1.isKinematic = false;
		player2.isKinematic = false;
		player3.isKinematic = false;
		
		rakip1.isKinematic = false;
		rakip2.isKinematic = false;
		rakip3.isKinematic = false;
		whistlleSound.GetComponent<AudioSource>().Play();
		// Random.Range with int arguments excludes the maximum, so x and z are whole numbers from
		// -4 to 3, and y is always 5.
		ball.GetComponent<Rigidbody>().velocity = new Vector3(Random.Range (-4, 4), 5, Random.Range (-4, 4));
		ball.GetComponent<Collider>().material.bounciness = 0.9F; 
		// Cleared last, so Update keeps repositioning players until kickoff and a new goal can
		// only count after this point.
		isGoal = false;
	}
}
