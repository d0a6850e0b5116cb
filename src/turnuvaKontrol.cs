/*
 * Shows tournament progress and the next opponent's jersey in a menu scene. Start reads
 * "CurrentLevel", raises the saved "HighScore" when the level is higher, fills the two level
 * labels, and picks the texture and name for levels 1 to 14. Listup advances the level and saves
 * it, and the new value is shown on the next Start.
 */
using UnityEngine;
using System;

[Serializable]
public class turnuvaKontrol : MonoBehaviour
{
    public int listNo;
    public int highScore;
    public Material jersey;
    public UnityEngine.UI.Text currentLevelText;
    public UnityEngine.UI.Text highScoreText;
    public UnityEngine.UI.Text rakipText;
    public Texture arsenal;
    public Texture atletico;
    public Texture barcelona;
    public Texture chelsea;
    public Texture dortmunt;
    public Texture inter;
    public Texture juve;
    public Texture mancity;
    public Texture manu;
    public Texture milan;
    public Texture munih;
    public Texture paris;
    public Texture porto;
    public Texture real;

    public virtual void Start()
    {
        // The high score is updated before the level is clamped below, so a missing key (0) stores
        // level 0 and shows it in both labels.
        highScore = PlayerPrefs.GetInt("HighScore");
        listNo = PlayerPrefs.GetInt("CurrentLevel");
        if (listNo > highScore)
            highScore = listNo;
        PlayerPrefs.SetInt("HighScore", highScore);
        currentLevelText.text = "Current : Level " + listNo;
        highScoreText.text = "Best : Level " + highScore;
        // A missing "CurrentLevel" reads as 0 and is treated as level 1 for the opponent only; the
        // labels above already used the raw value.
        if (listNo == 0) listNo = 1;
        // Level order differs from the jersey pickers' indexes: level 1 uses inter, level 5 uses
        // porto and level 14 uses real. A level of 15 or more matches no branch and leaves the
        // material's texture unchanged.
        if (listNo == 1)
        {
            jersey.mainTexture = inter;
            rakipText.text = "Int Mln";
        }
        else if (listNo == 2)
        {
            jersey.mainTexture = milan;
            rakipText.text = "Mln Red";
        }
        else if (listNo == 3)
        {
            jersey.mainTexture = manu;
            rakipText.text = "Man Reds";
        }
        else if (listNo == 4)
        {
            jersey.mainTexture = mancity;
            rakipText.text = "Man Citi";
        }
        else if (listNo == 5)
        {
            jersey.mainTexture = porto;
            rakipText.text = "Port Drago";
        }
        else if (listNo == 6)
        {
            jersey.mainTexture = arsenal;
            rakipText.text = "Ars Lndn";
        }
        else if (listNo == 7)
        {
            jersey.mainTexture = dortmunt;
            rakipText.text = "B Dortm";
        }
        else if (listNo == 8)
        {
            jersey.mainTexture = chelsea;
            rakipText.text = "Lndn Blues";
        }
        else if (listNo == 9)
        {
            jersey.mainTexture = paris;
            rakipText.text = "SG Pari";
        }
        else if (listNo == 10)
        {
            jersey.mainTexture = juve;
            rakipText.text = "Juven";
        }
        else if (listNo == 11)
        {
            jersey.mainTexture = atletico;
            rakipText.text = "Atletic M";
        }
        else if (listNo == 12)
        {
            jersey.mainTexture = barcelona;
            rakipText.text = "Barcala";
        }
        else if (listNo == 13)
        {
            jersey.mainTexture = munih;
            rakipText.text = "Bayer M";
        }
        else if (listNo == 14)
        {
            jersey.mainTexture = real;
            rakipText.text = "R Madryd";
        }
    }

    public virtual void Listup()
    {
        // Wraps from 14 back to 1. Only the saved key changes, so the jersey and labels set in
        // Start stay as they are until the scene loads again.
        if (listNo < 14) listNo = listNo + 1;
        else listNo = 1;
        PlayerPrefs.SetInt("CurrentLevel", listNo);
    }

    public virtual void Main()
    {
    }
}
