/*
 * Moves a goalkeeper body by shifting its centre of mass each physics step, with a fixed lean at
 * low x and a lean toward the ball otherwise. When the ball touches it while it is high, it knocks
 * the ball away and plays the kick sound. Main schedules the repeating jumps.
 */
using UnityEngine;

public class RakipAIKaleci : MonoBehaviour {
	public Vector3 com;
	public Rigidbody rb;
	public Transform ball;
	public Transform KickSound;
	public float rot;
	public float frekans;
	public float velox;
	public float Massx;
	public float Massz;
	public float veloz;
	public float dist;
	public Vector3 velo;
	public float distx;
	public float distz;

	public void Start () {
		rb = GetComponent<Rigidbody> ();
		rot = 0;
	}

	public void Jump () 
	{
		// The same guard as the outfield AI: no jump at or above height 2.8, or while x or z speed
		// is 3 or more.
		if(rb.position.y >= 2.8f || rb.velocity.x >= 3 || rb.velocity.x <= -3 || rb.velocity.z >= 3 || rb.velocity.z <= -3)
		{}
		else
			rb.AddForce (rb.transform.up * 4000);		
	}

	public void FixedUpdate () {
		distx = rb.position.x - ball.position.x;
		distz = rb.position.z - ball.position.z;
		dist = Vector3.Distance (ball.position, rb.position);
		velo = rb.velocity;
		// Puts a body that has fallen below -2 back at height 3.
		if (rb.position.y < -2) {Vector3 position = rb.position; position.y = 3; rb.position = position;}

		if (dist<5 )
			frekans=1;
		else
			frekans=10;
		
		// For x below 9 the lean is fixed, with the z sign set by the side of z = 0.
		if (rb.position.x < 15 && rb.position.x < 9) {
				Massx = 1;
				if (rb.position.z >= 0)
					Massz = -0.3f;
				else
					Massz = 0.3f;
		}

		else {
			// Dividing by -10 gives a gentle lean; a ball 4 units away in x gives Massx = -0.4.
			Massx = distx / -10;
			Massz = distz / -10;
		}
		rb.centerOfMass = new Vector3(Massx, -2.2f, Massz);
		Quaternion rotation = rb.rotation;
		rotation.y = rot;
		rb.rotation = rotation;
	}

	public void OnCollisionEnter(Collision col)
	{
		if (col.gameObject.name=="top") {
			// A save counts only when the keeper is above 2.7, meaning in the air.
			if (rb.position.y > 2.7f) {
				Quaternion rotation = ball.rotation;
				rotation.x = 0;
				rotation.y = 0;
				rotation.z = 0;
				ball.rotation = rotation;
				ball.GetComponent <Rigidbody>().AddForce(ball.GetComponent<Rigidbody>().transform.up*30);
				ball.GetComponent <Rigidbody>().AddForce(ball.GetComponent<Rigidbody>().transform.right*-100);
				KickSound.GetComponent <AudioSource> ().Play ();}
		
		}
	}

	public void Main ()
	{
		// Start does not schedule Jump; this call runs it after 1 second and then every 2 seconds.
		InvokeRepeating ("Jump", 1, 2);

	}
}
