/*
 * Pushes the ball named "top" out of this trigger zone once it has stayed inside for seven
 * seconds, lifting it each frame and playing a steam particle effect until it leaves.
 */
using UnityEngine;
using System.Collections;

public class BallRescue : MonoBehaviour {
	public Rigidbody ball;
	public bool TopKosede = false;
	public int sayi = 0;
	public GameObject buhar;

	public void OnTriggerEnter (Collider col)
	{
		if (col.gameObject.name == "top") {
			// Each entry starts its own timer; the exit resets the flag and stops the timer.
			StartCoroutine(Wait());
			sayi=1;
		}
	}

	public void OnTriggerExit(Collider col)
	{
		if (col.gameObject.name == "top")
		{TopKosede = false; 
			sayi = 0;
			StopAllCoroutines();
		}
	}

	public void Update ()
	{
		// sayi is 1 only while the ball is inside; at 0 the push flag is cleared and the particles
		// stop every frame.
		if (sayi == 0) {TopKosede = false; buhar.GetComponent<ParticleSystem> ().Stop ();}

		if (TopKosede) {
			ball.AddForce (Vector3.up*3);
			buhar.GetComponent<ParticleSystem> ().Play ();
		}
	}

	public IEnumerator Wait()
	{
		// Exiting before seven seconds stops this coroutine, so the push never starts.
		yield return new WaitForSeconds (7);
		TopKosede = true;
	}
}
