/*
 * Shows the level stored under the "HighScore" pref, which reads as 0 if that key was never set.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class hihgScore : MonoBehaviour
{
	public int highScore;
	public Text highScoreText;
	// Use this for initialization
	public virtual void  Start (){
		highScore = PlayerPrefs.GetInt("HighScore");
		highScoreText.text = "High Score: Level " + highScore;
	}

}
