/*
 * Plays the Animation component on this GameObject whenever Kick is called.
 */
using UnityEngine;

public class AnimationKick : MonoBehaviour {

	public void Kick()
	{
		GetComponent<Animation>().Play();
	}
}
