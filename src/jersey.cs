/*
 * Re-skins this object by assigning one of nine Inspector-set materials to its Renderer. Each
 * material has its own public parameterless method, so each can be wired to a UI button event. The
 * methods are independent of each other, and the last one called decides the look.
 */
using UnityEngine;

[System.Serializable]
public class jersey : MonoBehaviour
{
	public Material atletico;
	public Material besiktas;
	public Material fener;
	public Material gs;
	public Material barca;
	public Material turkiye;
	public Material real;
	public Material grili;
	public Material giresun;

	/// <summary>
	/// GetComponent runs on every call, and the object needs a Renderer for the assignment to work.
	/// </summary>
	public virtual void  Atletico (){
		transform.GetComponent<Renderer>().material = atletico; 
	}
	
	public virtual void  Besiktas (){
		transform.GetComponent<Renderer>().material = besiktas; 
	}

	public virtual void  Fener (){
		transform.GetComponent<Renderer>().material = fener; 
	}
	
	public virtual void  Gs (){
		transform.GetComponent<Renderer>().material = gs; 
	}

	public virtual void  Barca (){
		transform.GetComponent<Renderer>().material = barca; 
	}
	
	public virtual void  Turkiye (){
		transform.GetComponent<Renderer>().material = turkiye; 
	}

	public virtual void  Real (){
		transform.GetComponent<Renderer>().material = real; 
	}
	
	public virtual void  Grili (){
		transform.GetComponent<Renderer>().material = grili; 
	}	
	
	public virtual void  Giresun (){
		transform.GetComponent<Renderer>().material = giresun; 
	}
}
