/*
 * Tells physics, once at Start, to skip collisions between the Foot and Player colliders.
 */
using UnityEngine;

[System.Serializable]
public class ignoreCollider : MonoBehaviour
{
	public Transform Foot;
	public Transform Player;
	
	public virtual void  Start (){
		Physics.IgnoreCollision(Foot.GetComponent<Collider>(), Player.GetComponent<Collider>());
	}
}
