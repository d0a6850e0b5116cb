/*
 * Drives a computer opponent that jumps at the ball from below. Start uses the team texture to set
 * the timer for PeriodicJump, and FixedUpdate also calls Jump when the ball is in a height window
 * just above the body. Each jump plays the leg animation and sets jumped, which blocks further
 * jumps until a landing below height 5 clears it. Its centre of mass leans only in x, toward the
 * ball's side.
 */
using UnityEngine;

public class e : MonoBehaviour {
	public Vector3 com;
	public Rigidbody rb;
	public Rigidbody rb2;
	public Transform ball;
	public Transform KickSound;
	public GameObject rakipF;
	public float rot;
	public float frekans;
	public float velox;
	public float Massx;
	public float Massz;
	public float veloz;
	public float dist;
	public float dist2;
	public float dist3;
	public GameObject Leg;
	public Vector3 velo;
	public float distx;
	public float disty;
	public float shoot;
	public bool jumped;

	// Use this for initialization
	public void Start () {
		jumped = false;
		SkinnedMeshRenderer mesh = rakipF.GetComponent<SkinnedMeshRenderer> ();

		// Each texture name sets the jump interval and shot value; an unlisted name leaves both at
		// their defaults.
		if (mesh.material.mainTexture.name=="real") {frekans = 2.7f; shoot =76;}
		if (mesh.material.mainTexture.name=="munih") {frekans = 2.74f; shoot =74;}
		if (mesh.material.mainTexture.name=="barcelona") {frekans = 2.78f; shoot =72;}
		if (mesh.material.mainTexture.name=="atletico") {frekans = 2.86f; shoot = 70;}
		if (mesh.material.mainTexture.name=="juve") {frekans = 2.82f; shoot = 68;}
		if (mesh.material.mainTexture.name=="paris") {frekans = 2.9f; shoot = 66;}
		if (mesh.material.mainTexture.name=="chelsea") {frekans = 2.98f; shoot = 64;}
		if (mesh.material.mainTexture.name=="dortmunt") {frekans = 3.02f; shoot = 62;}
		if (mesh.material.mainTexture.name=="arsenal") {frekans = 3.06f; shoot = 60;}
		if (mesh.material.mainTexture.name=="porto") {frekans = 3.1f; shoot = 58;}
		if (mesh.material.mainTexture.name=="mancity") {frekans = 2.94f; shoot = 56;}
		if (mesh.material.mainTexture.name=="manu") {frekans = 3.14f; shoot = 54;}
		if (mesh.material.mainTexture.name=="milan") {frekans = 3.18f; shoot = 52;}
		if (mesh.material.mainTexture.name=="inter") {frekans = 3.22f; shoot =50;}
		rb = GetComponent<Rigidbody> ();
		// PeriodicJump first runs after 1 second and then every frekans seconds, with the interval
		// fixed at Start.
		InvokeRepeating ("PeriodicJump", 1, frekans);
		rot = 0;
	}

	public void Jump ()
	{
		// Applies a jump force with no guard of its own; FixedUpdate only calls it after checking
		// jumped and the ball window.
		rb.AddForce (rb.transform.up * 4000);
		if(!rb.isKinematic)
		{Leg.GetComponent<Animation> ().Play (); jumped = true;}
	}

	public void PeriodicJump ()
	{
		// The timed jump is stronger, at 5000, and is skipped while already airborne.
		if (jumped == false) {
			rb.AddForce (rb.transform.up * 5000);
			if(!rb.isKinematic)
			{Leg.GetComponent<Animation> ().Play (); jumped = true;}
		}
	}
	public void FixedUpdate () {
		distx = rb.position.x - ball.position.x;
		disty = rb.position.y - ball.position.y;
		// Jumps when the ball is less than 3 away in x and between 6 and 9 units above; with the
		// body at y = 1 and the ball at 8, disty is -7, so it jumps.
		if (!(distx <= -3 || distx >= 3 || disty <= -9 || disty >= -6) && !jumped)
			Jump ();

		// A small fixed x lean whose sign follows which side of the ball the body is on.
		if (distx > 0)
			Massx = -0.2f;
		else
			Massx = 0.2f;
			
		dist = Vector3.Distance (ball.position, rb.position);
		dist2 = Vector3.Distance (ball.position, rb2.position);
		velo = rb.velocity;
		// The z offset is 0, so this body only moves along x.
		rb.centerOfMass = new Vector3(Massx, -2.2f, 0);
		Quaternion rotation = rb.rotation;
		rotation.y = rot;
		rb.rotation = rotation;
	}

	public void OnCollisionEnter(Collision col)
	{
		// Plays the kick sound only when the ball is hit while the body is above 2.25; no force is
		// added to the ball here.
		if (col.gameObject.name=="top")
			if(rb.position.y > 2.25f)
				KickSound.GetComponent <AudioSource> ().Play ();
		// Only a contact below height 5 with the floor or a named player counts as a landing.
		if (rb.position.y < 5)
			if (col.gameObject.name=="floor"|| col.gameObject.name=="Player1"||col.gameObject.name=="Player2"||col.gameObject.name=="Rakip1"||col.gameObject.name=="Rakip2")
			jumped = false;
	}
}
