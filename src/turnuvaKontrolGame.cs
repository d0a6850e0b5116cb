/*
 * Tracks the tournament level in the match scene. Start records the high score and fills the
 * labels. Listup advances the level up to 15, or shows champText when the level is already 15.
 * Update copies listNo into the PlayerPrefs key "listNo" every frame, and startGameTurnuva reads
 * that key for its title reward.
 */
using UnityEngine;
using System;

[Serializable]
public class turnuvaKontrolGame : MonoBehaviour
{
    public int listNo;
    public int highScore;
    public GameObject coinsound;
    public UnityEngine.UI.Text currentLevelText;
    public UnityEngine.UI.Text highScoreText;
    public UnityEngine.UI.Text rakipText;
    public GameObject champText;
    public int Coins;
    public int maxCoins;

    public turnuvaKontrolGame()
    {
        // Coins is still 0 at construction, and Start replaces maxCoins with the loaded coins plus
        // 199.
        maxCoins = Coins;
    }

    public virtual void Start()
    {
        highScore = PlayerPrefs.GetInt("HighScore");
        listNo = PlayerPrefs.GetInt("CurrentLevel");
        if (listNo > highScore)
            highScore = listNo;
        PlayerPrefs.SetInt("HighScore", highScore);
        Coins = PlayerPrefs.GetInt("Coin");
        maxCoins = Coins + 199;
        currentLevelText.text = "Current : Level " + listNo;
        highScoreText.text = "Best : Level " + highScore;
    }

    public virtual void Listup()
    {
        // Stops at 15 instead of wrapping; a call at 15 keeps the level and shows champText.
        if (listNo < 15)
        {
            listNo = listNo + 1;
            PlayerPrefs.SetInt("listNo", listNo);
        }
        else champText.SetActive(true);
        PlayerPrefs.SetInt("CurrentLevel", listNo);
    }

    public virtual void Update()
    {
        PlayerPrefs.SetInt("listNo", listNo);
    }

    public virtual void Main()
    {
    }
}
