/*
 * Counts app launches in the PlayerPrefs key "count" and shows ratePopup while the count equals 3.
 * Later stores 0, which brings the popup back three launches on. Never stores 5, after which
 * further launches only count upward and never match 3 again.
 */
using UnityEngine;
using System;

[Serializable]
public class ratetThisApp : MonoBehaviour
{
    public int count;
    public GameObject ratePopup;

    public virtual void Start()
    {
        count = PlayerPrefs.GetInt("count");
        count++;
        PlayerPrefs.SetInt("count", count);
    }

    public virtual void Update()
    {
        if (count == 3) ratePopup.SetActive(true);
    }

    public virtual void Rate()
    {
        count = 5;
        Application.OpenURL("market://details?id=com.example.funny.football");
        ratePopup.SetActive(false);
    }

    public virtual void Later()
    {
        count = 0;
        PlayerPrefs.SetInt("count", count);
        ratePopup.SetActive(false);
    }

    public virtual void Never()
    {
        count = 5;
        PlayerPrefs.SetInt("count", count);
        ratePopup.SetActive(false);
    }

    public virtual void Main()
    {
    }
}
