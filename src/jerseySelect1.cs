/*
 * A second jersey picker, stored under "jno1", that shows a jersey only once its matching
 * "isPayedN" PlayerPrefs flag equals 1. Start loads the index, and JnoChange advances, wraps and
 * saves it. Update rereads the flags each frame. When the current index is locked, Update moves
 * jno on by one, so the next frame tests the following index. Indexes 0 and 1 need no flag. The
 * jersey material and jtext change only when a shown case is reached.
 */
using UnityEngine;
using System;

[Serializable]
public class jerseySelect1 : MonoBehaviour
{
    /// <summary>
    /// Each flag mirrors the PlayerPrefs key of the same name. Update compares it with 1, and the
    /// number in its name matches the jno case it gates: isPayed5 gates index 5.
    /// </summary>
    public int isPayed2;
    public int isPayed3;
    public int isPayed4;
    public int isPayed5;
    public int isPayed6;
    public int isPayed7;
    public int isPayed8;
    public int isPayed9;
    public int isPayed10;
    public int isPayed11;
    public int isPayed12;
    public int isPayed13;
    public int isPayed14;
    public Material jersey;
    /// <summary>
    /// Index from 0 to 13. Update can move it forward while skipping locked jerseys, but in this
    /// class only JnoChange writes it to "jno1".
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
        // A missing key reads as 0, and index 0 needs no flag, so a fresh install shows the inter
        // texture.
        jno = PlayerPrefs.GetInt("jno1");
    }

    public virtual void JnoChange()
    {
        jno = jno + 1;
        // Wraps the same way as the other picker, so 13 + 1 becomes 0. If the new index is locked,
        // Update skips it, not this method.
        if (jno > 13) jno = 0;
        PlayerPrefs.SetInt("jno1", jno);
    }

    public virtual void Update()
    {
        // Because the flags are reread every frame, an unlock saved elsewhere takes effect without
        // reloading the scene.
        isPayed2 = PlayerPrefs.GetInt("isPayed2");
        isPayed3 = PlayerPrefs.GetInt("isPayed3");
        isPayed4 = PlayerPrefs.GetInt("isPayed4");
        isPayed5 = PlayerPrefs.GetInt("isPayed5");
        isPayed6 = PlayerPrefs.GetInt("isPayed6");
        isPayed7 = PlayerPrefs.GetInt("isPayed7");
        isPayed8 = PlayerPrefs.GetInt("isPayed8");
        isPayed9 = PlayerPrefs.GetInt("isPayed9");
        isPayed10 = PlayerPrefs.GetInt("isPayed10");
        isPayed11 = PlayerPrefs.GetInt("isPayed11");
        isPayed12 = PlayerPrefs.GetInt("isPayed12");
        isPayed13 = PlayerPrefs.GetInt("isPayed13");
        isPayed14 = PlayerPrefs.GetInt("isPayed14");
        // Skipping advances one index per frame. Starting at 2 with isPayed2, isPayed3 and
        // isPayed4 all 0, jno goes 2, 3, 4, 5 over three frames, and index 5 is shown on the
        // fourth frame if isPayed5 is 1.
        if (jno == 5)
        {
            if (isPayed5 == 1)
            {
                jersey.mainTexture = arsenal;
                jtext.text = "Ars Lndn";
            }
            else
            {
                jno = jno + 1;
            }
        }
        else if (jno == 10)
        {
            if (isPayed10 == 1)
            {
                jersey.mainTexture = atletico;
                jtext.text = "Athletic M";
            }
            else
            {
                jno = jno + 1;
            }
        }
        else if (jno == 11)
        {
            if (isPayed11 == 1)
            {
                jersey.mainTexture = barcelona;
                jtext.text = "Barcala";
            }
            else
            {
                jno = jno + 1;
            }
        }
        else if (jno == 7)
        {
            if (isPayed7 == 1)
            {
                jersey.mainTexture = chelsea;
                jtext.text = "Lndn Blues";
            }
            else
            {
                jno = jno + 1;
            }
        }
        else if (jno == 6)
        {
            if (isPayed6 == 1)
            {
                jersey.mainTexture = dortmunt;
                jtext.text = "B Dortm";
            }
            else
            {
                jno = jno + 1;
            }
        }
        else if (jno == 0)
        {
            // Index 0 is shown without checking any flag, so it is always available and ends every
            // skip chain that wraps.
            jersey.mainTexture = inter;
            jtext.text = "Int Mln";
        }
        else if (jno == 9)
        {
            if (isPayed9 == 1)
            {
                jersey.mainTexture = juve;
                jtext.text = "Juven";
            }
            else
            {
                jno = jno + 1;
            }
        }
        else if (jno == 4)
        {
            if (isPayed4 == 1)
            {
                jersey.mainTexture = mancity;
                jtext.text = "Man Citi";
            }
            else
            {
                jno = jno + 1;
            }
        }
        else if (jno == 2)
        {
            if (isPayed2 == 1)
            {
                jersey.mainTexture = manu;
                jtext.text = "Man Reds";
            }
            else
            {
                jno = jno + 1;
            }
        }
        else if (jno == 1)
        {
            // Index 1 likewise needs no flag, so a locked index 0 or 1 never occurs.
            jersey.mainTexture = milan;
            jtext.text = "Mln Red";
        }
        else if (jno == 12)
        {
            if (isPayed12 == 1)
            {
                jersey.mainTexture = munih;
                jtext.text = "Bayer M";
            }
            else
            {
                jno = jno + 1;
            }
        }
        else if (jno == 8)
        {
            if (isPayed8 == 1)
            {
                jersey.mainTexture = paris;
                jtext.text = "SG Pari";
            }
            else
            {
                jno = jno + 1;
            }
        }
        else if (jno == 3)
        {
            if (isPayed3 == 1)
            {
                jersey.mainTexture = porto;
                jtext.text = "Port Drago";
            }
            else
            {
                jno = jno + 1;
            }
        }
        else if (jno == 13)
        {
            if (isPayed13 == 1)
            {
                jersey.mainTexture = real;
                jtext.text = "R Madryd";
            }
            else
            {
                // The last index wraps to 0 instead of going to 14, which has no case, so skipping
                // stays inside 0 to 13.
                jno = 0;
            }
        }
    }

    public virtual void Main()
    {
    }
}
