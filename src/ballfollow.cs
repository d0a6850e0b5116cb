/*
 * Each frame, moves the follow object over the ball by copying the ball's x and z while keeping
 * the follower's own height.
 */
using UnityEngine;

public class ballfollow : MonoBehaviour {
	
	public GameObject ball;
	public GameObject follow;

	public void Start () {
	
	}


	public void Update () {

		Vector3 position = follow.transform.position;
		position.x = ball.transform.position.x;
		position.z = ball.transform.position.z;
		follow.transform.position = position;
	}
}
