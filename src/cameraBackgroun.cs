/*
 * Gives the attached camera a random background colour at start, with each RGB channel drawn from
 * 0 to 1 and alpha set to 0.
 */
using UnityEngine;

public class cameraBackgroun : MonoBehaviour {

	public float Red;
	public float Green;
	public float Blue;
	public float Alfa;
	
	// Use this for initialization
	public void Start () {
			Red = Random.Range (0.0f, 1);
			Green = Random.Range (0.0f, 1);
			Blue = Random.Range (0.0f, 1);
			Alfa = 0;
	
			// Color is a struct, so the edited copy has to be assigned back to the camera before
			// it takes effect.
			Color color = gameObject.GetComponent<Camera>().backgroundColor;
			color.r = Red;
			color.g = Green;
			color.b = Blue;
			color.a = Alfa;
			gameObject.GetComponent<Camera>().backgroundColor = color;
	}
	
}
