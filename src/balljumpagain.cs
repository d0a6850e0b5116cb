/*
 * Sets the bounciness of any collider that leaves this trigger to 0.95 by changing its physics
 * material.
 */
using UnityEngine;

public class balljumpagain : MonoBehaviour {

	public void Start () {
	
	}
	
	public void Update () {
	
	}

	public void OnTriggerExit(Collider col)
	{	col.gameObject.GetComponent <Collider> ().material.bounciness = 0.95f; }
}
