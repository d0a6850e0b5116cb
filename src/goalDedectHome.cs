/*
 * Counts goals entering this trigger, stores the total under the "playerScore" pref, and resets
 * the pitch after each goal. OnTriggerEnter reacts only to the object named "top" and only while
 * no reset is running. It sets isGoal, scores, plays the crowd sound and starts Wait. Update and
 * Wait share isGoal: Update drags the frozen bodies to kickoff spots every frame while it is set,
 * and Wait clears it once play resumes.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;


[System.Serializable]
public class goalDedectHome : MonoBehaviour
{
	public GameObject ball;
	public Text scoreText; 
	/// <summary>
	/// Running goal total; Start sets it to 0 and each goal adds 1 through AddScore.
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
	/// Guard flag set by OnTriggerEnter and cleared only by Wait, six seconds later.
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
		// Saved each frame whether or not a goal occurred.
		PlayerPrefs.SetInt("playerScore", score);
			if (isGoal)
			{
			player1.isKinematic = true;
			player2.isKinematic = true;
			player3.isKinematic = true;
			
			rakip1.isKinematic = true;
			rakip2.isKinematic = true;
			rakip3.isKinematic = true;

			// Near-zero bounce keeps the ball from bouncing far while the reset runs; Wait sets it
			// back to 0.9.
			ball.GetComponent<Collider>().material.bounciness = 0.01F; 
			
			float step = speed * Time.deltaTime;
			// Targets are fixed world positions: three bodies at x -10 or -20 and three at x 4.2
			// or 14.1, all at height 2.5.
			player1.transform.position = Vector3.MoveTowards(player1.transform.position, new Vector3(-10, 2.5F, -3.7F), step);
			player2.transform.position = Vector3.MoveTowards(player2.transform.position, new Vector3(-10, 2.5F, 3.7F), step);
			player3.transform.position = Vector3.MoveTowards(player3.transform.position, new Vector3(-20, 2.5F, 0), step);
			
			rakip1.transform.position = Vector3.MoveTowards(rakip1.transform.position, new Vector3(4.2F, 2.5F, -3.7F), step);
			rakip2.transform.position = Vector3.MoveTowards(rakip2.transform.position, new Vector3(4.2F, 2.5F, 3.7F), step);
			rakip3.transform.position = Vector3.MoveTowards(rakip3.transform.position, new Vector3(14.1F, 2.5F, 0), step);
			
		player1.transform.rotation = new Quaternion(0, player1.transform.rotation.y, player1.transform.rotation.z, player1.transform.rotation.w);
		player2.transform.rotation = new Quaternion(0, player2.transform.rotation.y, player2.transform.rotation.z, player2.transform.rotation.w);
		player3.transform.rotation = new Quaternion(0, player3.transform.rotation.y, player3.transform.rotation.z, player3.transform.rotation.w);
		
		rakip1.transform.rotation = new Quaternion(0, rakip1.transform.rotation.y, rakip1.transform.rotation.z, rakip1.transform.rotation.w);
		rakip2.transform.rotation = new Quaternion(0, rakip2.transform.rotation.y, rakip2.transform.rotation.z, rakip2.transform.rotation.w);
		rakip3.transform.rotation = new Quaternion(0, rakip3.transform.rotation.y, rakip3.transform.rotation.z, rakip3.transform.rotation.w);
		
		// Second pass over the already x-zeroed rotations, now dropping the z component.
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
		
		// Runs as a coroutine: 4 seconds of celebration, ball respawn, then 2 more seconds before
		// kickoff.
		yield return new WaitForSeconds(4);
		ball.GetComponent<Rigidbody>().isKinematic = true;
		ball.SetActive (false);
		ball.transform.position = new Vector3(-3, 12, 0);
		ball.SetActive (true);
		yield return new WaitForSeconds(2);
		// The ball and all six bodies get physics back together, just before the whistle and kick.
		ball.GetComponent<Rigidbody>().isKinematic = false;
		player1.isKinematic = false;
		player2.isKinematic = false;
		player3.isKinematic = false;
		
		rakip1.isKinematic = false;
		rakip2.isKinematic = false;
		rakip3.isKinematic = false;
		whistlleSound.GetComponent<AudioSource>().Play();
		ball.GetComponent<Rigidbody>().velocity = new Vector3(Random.Range (-4, 4), 5, Random.Range (-4, 4));
		ball.GetComponent<Collider>().material.bounciness = 0.9F; 
		// From here on OnTriggerEnter can count the next goal.
		isGoal = false;
	}
}
