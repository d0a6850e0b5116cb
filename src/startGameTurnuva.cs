/*
 * Runs one tournament match. Players and ball stay frozen as kinematic bodies during a 4.5-second
 * countdown, and then Wait releases them, blows the whistle and launches the ball. Update shows
 * the countdown and a match clock derived from time since load. After 93 clock units it freezes
 * everything and shows the win, loss or draw canvas based on the scores in PlayerPrefs. Coins are
 * added one per frame until a cap fixed in Start is passed, and the total is saved to "Coin" every
 * frame.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections;

[Serializable]
public class startGameTurnuva : MonoBehaviour
{
    public GameObject ball;
    public GameObject whistle;
    public int timer;
    public Text timeText;
    public Rigidbody player1;
    public Rigidbody player2;
    public Rigidbody player3;
    public Rigidbody rakip1;
    public Rigidbody rakip2;
    public Rigidbody rakip3;
    public Text matchTimerText;
    public Text matchTimerTextKopya;
    public int matchTimer;
    public GameObject gameOverCanvas;
    public GameObject gamePauseCanvas;
    public GameObject gameWinCanvas;
    public GameObject winText;
    public GameObject lostText;
    public GameObject coinsound;
    public int Coins;
    public Text cointext;
    public int maxCoins;
    public int minCoins;
    public int champCoins;
    public GameObject drawText;
    public int playerScore;
    public int rakipScore;
    public bool whistleIsPlayed = false;
    public GameObject rakip1anime;
    public GameObject rakip2anime;
    public GameObject rakip3anime;
    public int listNo;

    public virtual void Start()
    {
        Time.timeScale = 1.5F;
        whistleIsPlayed = false;
        winText.SetActive(false);
        matchTimerText.enabled = false;
        Coins = PlayerPrefs.GetInt("Coin");
        // These caps are counted from the coins held at load. Update adds one coin while Coins <=
        // cap, so a win pays 30, a draw pays 10 and the title pays 200. For example, 50 coins
        // gives maxCoins 79, and the count stops at 80.
        maxCoins = Coins + 29;
        minCoins = Coins + 9;
        champCoins = Coins + 199;
        // A match that starts with the tournament already won pays no champion reward.
        if (PlayerPrefs.GetInt("CurrentLevel") == 15) champCoins = Coins - 1;
        gameObject.GetComponent<AudioSource>().Play();
        player1.isKinematic = true;
        player2.isKinematic = true;
        player3.isKinematic = true;
        rakip1.isKinematic = true;
        rakip2.isKinematic = true;
        rakip3.isKinematic = true;
        ball.GetComponent<Rigidbody>().isKinematic = true;
        StartCoroutine(Wait());
    }

    public virtual void Update()
    {
        cointext.text = "Coins: " + Coins;
        // Saving every frame keeps the coins already added even if the scene is left partway
        // through the count.
        PlayerPrefs.SetInt("Coin", Coins);
        listNo = PlayerPrefs.GetInt("listNo");
        // listNo is written every frame by turnuvaKontrolGame, and 15 is the value its Listup
        // stops at, so the title reward starts once the last level is passed.
        if (listNo == 15 && Coins <= champCoins)
        {
            coinsound.GetComponent<AudioSource>().Play();
            Coins++;
        }
        // Time.timeSinceLevelLoad is scaled time, so dividing by 1.5 gives real seconds at the 1.5
        // timeScale. The clock starts at 93 and the countdown at 4, each falls by one per real
        // second, and both stop while paused.
        matchTimer = (int)(93 - Time.timeSinceLevelLoad / 1.5f);
        matchTimerText.text = "" + matchTimer;
        timer = (int)(4 - Time.timeSinceLevelLoad / 1.5f);
        timeText.text = "" + timer;
        // The (int) cast truncates, so the countdown reads 0 after 4.5 scaled seconds, the same
        // moment Wait releases play.
        if (timer < 1) timeText.enabled = false;
        playerScore = PlayerPrefs.GetInt("playerScore");
        rakipScore = PlayerPrefs.GetInt("rakipScore");
        // This block runs on every frame after full time. whistleIsPlayed limits the whistle to
        // one play, and the coin checks stop paying once Coins passes its cap.
        if (Time.timeSinceLevelLoad / 1.5f > 93)
        {
            matchTimerText.enabled = false;
            matchTimerTextKopya.enabled = true;
            if (playerScore > rakipScore)
            {
                winText.SetActive(true);
                gameWinCanvas.SetActive(true);
                if (Coins <= maxCoins)
                {
                    coinsound.GetComponent<AudioSource>().Play();
                    Coins++;
                }
            }
            else if (playerScore < rakipScore)
            {
                lostText.SetActive(true);
                gameOverCanvas.SetActive(true);
            }
            else
            {
                drawText.SetActive(true);
                gameOverCanvas.SetActive(true);
                if (Coins <= minCoins)
                {
                    coinsound.GetComponent<AudioSource>().Play();
                    Coins++;
                }
            }
            if (!whistle.GetComponent<AudioSource>().isPlaying && whistleIsPlayed == false)
            {
                whistle.GetComponent<AudioSource>().Play();
                whistleIsPlayed = true;
            }
            // Kinematic bodies ignore forces, so nothing moves after full time.
            player1.isKinematic = true;
            player2.isKinematic = true;
            player3.isKinematic = true;
            rakip1.isKinematic = true;
            rakip2.isKinematic = true;
            rakip3.isKinematic = true;
            ball.GetComponent<Rigidbody>().isKinematic = true;
            rakip1anime.GetComponent<Animation>().Stop();
            rakip2anime.GetComponent<Animation>().Stop();
            rakip3anime.GetComponent<Animation>().Stop();
        }
    }

    public virtual IEnumerator Wait()
    {
        // WaitForSeconds counts scaled time, so a pause with timeScale 0 delays the release.
        yield return new WaitForSeconds(4.5f);
        ball.GetComponent<Rigidbody>().isKinematic = false;
        player1.isKinematic = false;
        player2.isKinematic = false;
        player3.isKinematic = false;
        rakip1.isKinematic = false;
        rakip2.isKinematic = false;
        rakip3.isKinematic = false;
        whistle.GetComponent<AudioSource>().Play();
        // Random.Range with int arguments excludes the upper bound, so x and z come from -4 to 3.
        ball.GetComponent<Rigidbody>().velocity = new Vector3(UnityEngine.Random.Range(-4, 4), 5, UnityEngine.Random.Range(-4, 4));
        matchTimerText.enabled = true;
        matchTimerTextKopya.enabled = false;
        Time.timeScale = 1.5F;
    }

    public virtual void PauseGame()
    {
        // Pairs with ResumeGame, which restores 1.5 rather than 1.
        gamePauseCanvas.SetActive(true);
        Time.timeScale = 0;
    }

    public virtual void ResumeGame()
    {
        Time.timeScale = 1.5F;
        gamePauseCanvas.SetActive(false);
    }

    public virtual void Main()
    {
    }
}
