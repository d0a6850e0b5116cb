/*
 * Activates its GameObject on start and hides it again when Close is called.
 */
using UnityEngine;

public class closeButton : MonoBehaviour {

	public void Start () {

		gameObject.SetActive (true);
	}

	public void Close ()
	{
		gameObject.SetActive (false);
	}
}
