/*
 * Drives a computer opponent body by physics: Start reads the team texture to pick its jump
 * interval, shot strength and lean factor, then schedules Jump repeatedly. FixedUpdate steers the
 * body by moving its centre of mass, toward the ball when it is not the farthest of the three
 * bodies from the ball and to a fixed lean otherwise. While jumped is set, the leg animation
 * plays, and a ball touch during that animation kicks the ball. Touching the floor or another
 * player below height 5 clears jumped.
 */
using UnityEngine;

public class RakipAI : MonoBehaviour {

	public Animation anim;
	public Vector3 com;
	public Rigidbody rb;
	public Rigidbody rb2;
	public Rigidbody rb3;
	public Transform ball;
	public Transform KickSound;
	public GameObject rakipF;
	public GameObject Leg;
	public float rot;
	public float frekans;
	public float velox;
	public float Massx;
	public float Massz;
	public float veloz;
	public float dist;
	public float dist2;
	public float dist3;
	public Vector3 velo;
	public float distx;
	public float distz;
	public float shoot;
	public bool jumped;
	public float leanfactor;

	public void Start () {
		SkinnedMeshRenderer mesh = rakipF.GetComponent<SkinnedMeshRenderer> ();

		// The texture name selects the difficulty; a texture with none of these names leaves
		// frekans, shoot and leanfactor at their default values.
		if (mesh.material.mainTexture.name=="real") {frekans = 1.6f; shoot =66; leanfactor = -5;}
		if (mesh.material.mainTexture.name=="munih") {frekans = 1.65f; shoot =64; leanfactor = -5.3f;}
		if (mesh.material.mainTexture.name=="barcelona") {frekans = 1.7f; shoot =62; leanfactor = -5.6f;}
		if (mesh.material.mainTexture.name=="atletico") {frekans = 1.75f; shoot =60; leanfactor = -5.9f;}
		if (mesh.material.mainTexture.name=="juve") {frekans = 1.8f; shoot =58; leanfactor = -6.2f;}
		if (mesh.material.mainTexture.name=="paris") {frekans = 1.85f; shoot =56; leanfactor = -6.5f;}
		if (mesh.material.mainTexture.name=="chelsea") {frekans = 1.9f; shoot =54; leanfactor = -6.8f;}
		if (mesh.material.mainTexture.name=="dortmunt") {frekans = 1.95f; shoot =52; leanfactor = -7.1f;}
		if (mesh.material.mainTexture.name=="arsenal") {frekans = 2f; shoot =50; leanfactor = -7.4f;}
		if (mesh.material.mainTexture.name=="mancity") {frekans = 2.05f; shoot =48; leanfactor = -7.7f;}
		if (mesh.material.mainTexture.name=="porto") {frekans = 2.1f; shoot =46; leanfactor = -8;}
		if (mesh.material.mainTexture.name=="manu") {frekans = 2.15f; shoot =44; leanfactor = -8.3f;}
		if (mesh.material.mainTexture.name=="milan") {frekans = 2.2f; shoot =42; leanfactor = -8.6f;}
		if (mesh.material.mainTexture.name=="inter") {frekans = 2.25f; shoot =40; leanfactor = -9;}

		rb = GetComponent<Rigidbody> ();
		// Jump first runs after 1 second and then every frekans seconds, from 1.6 for "real" up to
		// 2.25 for "inter".
		InvokeRepeating ("Jump", 1, frekans);
		rot = 0;
	}

	public void Jump () 
	{
		// No jump while at or above height 2.8, or while x or z speed is 3 or more in either
		// direction.
		if(rb.position.y >= 2.8f || rb.velocity.x >= 3 || rb.velocity.x <= -3 || rb.velocity.z >= 3 || rb.velocity.z <= -3)
		{}
		else
		{
			rb.AddForce (rb.transform.up * 4000);		
		// A kinematic body gets no jumped flag, so neither the leg animation nor the kick is
		// enabled.
		if (!rb.isKinematic)jumped = true;}
	}
		
	public void FixedUpdate () {	
		// Runs every physics step while jumped is true, so the leg keeps replaying until a landing
		// clears the flag.
		if (jumped && !rb.isKinematic) Leg.GetComponent <Animation> ().Play ();
		distx = rb.position.x - ball.position.x;
		distz = rb.position.z - ball.position.z;

		dist = Vector3.Distance (ball.position, rb.position);

		dist2 = Vector3.Distance (ball.position, rb2.position);

		dist3 = Vector3.Distance (ball.position, rb3.position);

		velo = rb.velocity;

		// True unless this body is strictly farther from the ball than both rb2 and rb3.
		if (dist <= dist2 || dist <= dist3)
		{
			// The offset is opposite in sign to the gap and smaller for a larger lean factor;
			// distx = 5 gives -1 with -5 but about -0.56 with -9.
			Massx = distx / leanfactor;
			Massz = distz / leanfactor;
		}
		else{ 
			// Farthest from the ball: a fixed lean, with the z sign depending on which side of z =
			// 0 the body is on.
			Massx = 1;
			if (rb.position.z >= 0)
				Massz = -1;
			else
				Massz = 1;}

		// The low y of -2.5 keeps the body upright, and the x and z offsets tip it, which moves it
		// across the pitch.
		rb.centerOfMass = new Vector3(Massx, -2.5f, Massz);
		Quaternion rotation = rb.rotation;
		// This sets the quaternion's raw y component to rot, which Start sets to 0; it is not an
		// Euler angle.
		rotation.y = rot;
		rb.rotation = rotation;
	}

	public void OnCollisionEnter(Collision col)
	{
		if (col.gameObject.name=="top")
			if (jumped == true && anim.isPlaying)
			{
			// With the ball's rotation cleared, its transform's up, right and forward match the
			// world axes for the forces below.
			Quaternion rotation = ball.rotation;
			rotation.x = 0;
			rotation.y = 0;
			rotation.z = 0;
			ball.rotation = rotation;
			ball.GetComponent <Rigidbody>().AddForce(ball.GetComponent<Rigidbody>().transform.up*30);
			ball.GetComponent <Rigidbody>().AddForce(ball.GetComponent<Rigidbody>().transform.right*-shoot);
			// Pulls the ball toward z = 0; at z = 3 this is a force of -6 along forward.
			ball.GetComponent <Rigidbody>().AddForce(ball.GetComponent<Rigidbody>().transform.forward *-ball.position.z*2);
			KickSound.GetComponent <AudioSource> ().Play ();}

			// Only a contact below height 5 with the floor or a named player counts as a landing.
			if (rb.position.y < 5)
			if (col.gameObject.name=="floor"|| col.gameObject.name=="Player1"||col.gameObject.name=="Player2"||col.gameObject.name=="Rakip1"||col.gameObject.name=="Rakip2")
			jumped = false;
	}
}
