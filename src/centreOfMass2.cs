/*
 * Controls the second human player's body the same way as the first, but it reads the Horizontal2
 * and Vertical2 axes. Its idle lean is +0.5 in x, its kick goes the other way along x, and it
 * ignores a different stadium collider. It shows PlayerText only while it is not the farthest of
 * three bodies from the ball.
 */
using UnityEngine;

public class centreOfMass2 : MonoBehaviour {
	public Vector3 com;
	public Rigidbody rb;
	public Transform ball;
	public Transform KickSound;
	public Animation anim;
	public Rigidbody rb2;
	public Rigidbody rb3;
	public float dist;
	public float dist2;
	public float dist3;
	public GameObject PlayerText;
	public float distx;
	public float distz;
	public float velox;
	public float Massx;
	public float Massz;
	public float veloz;
	public Vector3 velo;
	public bool jumped;

	public void Start () {
		Application.targetFrameRate = 30;
	}

	public void FixedUpdate () {
		distx = rb.position.x - ball.position.x;
		distz = rb.position.z - ball.position.z;
		velo = rb.velocity;
		// A body that falls below -2 is put back at height 3.
		if (rb.position.y < -2) {Vector3 position = rb.position; position.y = 3; rb.position = position;}
		dist = Vector3.Distance (ball.position, rb.position);
		dist2 = Vector3.Distance (ball.position, rb2.position);
		dist3 = Vector3.Distance (ball.position, rb3.position);

		if (dist <= dist2 || dist <= dist3)
		{		
			// Dividing by 0.8 turns full input of 1 into a centre-of-mass offset of 1.25.
			Massx = UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager.GetAxis ("Horizontal2") / 0.8f;
			Massz = UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager.GetAxis ("Vertical2") / 0.8f;
			PlayerText.SetActive (true);
		}
		else
		{
			// The fixed positive x lean mirrors the -0.5 used for the first player.
			Massx = 0.5f;
			PlayerText.SetActive (false);
			if (rb.position.z >= 0)
				Massz = -0.3f;
			else
				Massz = 0.3f;
		}

		rb.centerOfMass = new Vector3(Massx, -2.5f, Massz);
		Quaternion rotation = rb.rotation;
		rotation.y = 0;
		rb.rotation = rotation;
	}

	public void jump ()
	{		
		// Only one jump is allowed until a floor or player contact below height 5 clears jumped.
		if (jumped == false) {
		rb.AddForce (rb.transform.up * 4000);
		jumped = true;
		}
	}

	public void OnCollisionEnter(Collision col)
	{
		if (col.gameObject.name=="top")
			if (jumped == true && anim.isPlaying)
			{
				Quaternion rotation = ball.rotation;
				rotation.x = 0;
				rotation.y = 0;
				rotation.z = 0;
				ball.rotation = rotation;
				ball.GetComponent <Rigidbody>().AddForce(ball.GetComponent<Rigidbody>().transform.up*30);
				// Negative right force sends the ball the opposite way along x to the first
				// player's kick.
				ball.GetComponent <Rigidbody>().AddForce(ball.GetComponent<Rigidbody>().transform.right *- 40);
				// Pulls the ball toward z = 0 more strongly than the first player does; at z = 3
				// the force is -6.
				ball.GetComponent <Rigidbody>().AddForce(ball.GetComponent<Rigidbody>().transform.forward *-ball.position.z*2);
				KickSound.GetComponent <AudioSource> ().Play ();}

		if (col.gameObject.name=="stadyumcolliderPlayer")
			Physics.IgnoreCollision (col.collider /*stadyum collider*/, GetComponent<Collider> ());
		if (rb.position.y < 5)
			if (col.gameObject.name=="floor"|| col.gameObject.name=="Player1"||col.gameObject.name=="Player2"||col.gameObject.name=="Rakip1"||col.gameObject.name=="Rakip2")
				jumped = false;
	}
}
