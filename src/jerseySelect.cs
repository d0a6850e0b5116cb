/*
 * Lets the player step through fourteen jersey textures and remembers the choice in the
 * PlayerPrefs key "jno" between sessions. Start loads the saved index and JnoChange advances,
 * wraps and saves it. Update applies the matching texture to the jersey material and a label to
 * jtext on every frame.
 */
using UnityEngine;
using System;

[Serializable]
public class jerseySelect : MonoBehaviour
{
    public Material jersey;
    /// <summary>
    /// Index from 0 to 13. Update maps it in its own order, not the field order: 0 shows inter, 5
    /// shows arsenal and 13 shows real.
    /// </summary>
    public int jno;
    public UnityEngine.UI.Text jtext;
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
        // GetInt returns 0 for a key that was never set, so a first run starts on index 0.
        jno = PlayerPrefs.GetInt("jno");
    }

    public virtual void JnoChange()
    {
        jno = jno + 1;
        // Wraps past the last case so the index stays within the 14 values Update handles; for
        // example 13 + 1 = 14 becomes 0.
        if (jno > 13) jno = 0;
        PlayerPrefs.SetInt("jno", jno);
    }

    public virtual void Update()
    {
        // Runs every frame, so the material follows jno on the frame after JnoChange without a
        // separate refresh. A value outside 0 to 13 matches no branch and leaves the last texture
        // and text in place.
        if (jno == 5)
        {
            jersey.mainTexture = arsenal;
            jtext.text = "Ars Lndn";
        }
        else if (jno == 10)
        {
            jersey.mainTexture = atletico;
            jtext.text = "Athletic M";
        }
        else if (jno == 11)
        {
            jersey.mainTexture = barcelona;
            jtext.text = "Barcala";
        }
        else if (jno == 7)
        {
            jersey.mainTexture = chelsea;
            jtext.text = "Lndn Blues";
        }
        else if (jno == 6)
        {
            jersey.mainTexture = dortmunt;
            jtext.text = "B Dortm";
        }
        else if (jno == 0)
        {
            jersey.mainTexture = inter;
            jtext.text = "Int Mln";
        }
        else if (jno == 9)
        {
            jersey.mainTexture = juve;
            jtext.text = "Juven";
        }
        else if (jno == 4)
        {
            jersey.mainTexture = mancity;
            jtext.text = "Man Citi";
        }
        else if (jno == 2)
        {
            jersey.mainTexture = manu;
            jtext.text = "Man Reds";
        }
        else if (jno == 1)
        {
            jersey.mainTexture = milan;
            jtext.text = "Mln Red";
        }
        else if (jno == 12)
        {
            jersey.mainTexture = munih;
            jtext.text = "Bayer M";
        }
        else if (jno == 8)
        {
            jersey.mainTexture = paris;
            jtext.text = "SG Pari";
        }
        else if (jno == 3)
        {
            jersey.mainTexture = porto;
            jtext.text = "Port Drago";
        }
        else if (jno == 13)
        {
            jersey.mainTexture = real;
            jtext.text = "R Madryd";
        }
    }

    public virtual void Main()
    {
    }
}
