/*
 * Exit menu that hides itself at Start, reappears through popUpExitMenu, and either loads mainMenu
 * or quits the application.
 */
using UnityEngine;

[System.Serializable]
public class exitCanvas : MonoBehaviour
{
	
	public virtual void  Start (){
		gameObject.SetActive(false);
	}
	
	public virtual void  popUpExitMenu (){
		gameObject.SetActive(true);
	}
	
	public virtual void  BackToMain (){
		Application.LoadLevel("mainMenu");
	}
	
	public virtual void  AppQuit (){
		Application.Quit();
	}
}
