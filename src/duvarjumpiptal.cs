using UnityEngine;

/// <summary>
/// Drops the ball's bounciness to 0.1 when it enters this trigger; another trigger restores 0.95 on
/// exit.
/// </summary>
public class duvarjumpiptal : MonoBehaviour {

	public GameObject ball;
	public float bounce;

	// Use this for initialization
	public void Start () {
	
	}
	
	// Update is called once per frame
	public void Update () {
		// Mirrors the current bounciness each frame so it can be watched in the Inspector.
		bounce = ball.GetComponent <Collider> ().material.bounciness;
	}

	public void OnTriggerEnter (Collider col)
	{
		if (col.gameObject.name == "top") 
		{
			ball.GetComponent <Collider> ().material.bounciness = 0.1f;
		}
	}
}
