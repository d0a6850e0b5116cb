/*
 * Runs the jersey shop screen. It prices the jersey chosen by jno, shows the buy button instead of
 * the play buttons until that jersey is paid for, and charges coins on purchase. State lives in
 * PlayerPrefs: "jno" selects the jersey, "isPayed2" to "isPayed14" mark purchases with 1, and
 * "Coin" holds the balance. Update re-reads jno and every purchase flag each frame, so writes from
 * Buy or elsewhere show on the next frame. Coins, by contrast, is read once in Start and after
 * that is changed here only by Buy.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class jerseyBuy : MonoBehaviour
{
	/// <summary>
	/// Index of the jersey currently shown, copied from the "jno" pref every frame; 0 and 1 are
	/// free, and 2 to 14 must be bought.
	/// </summary>
	public int jno;

	public GameObject play1Button;
	public GameObject play2Button;

	/// <summary>
	/// Purchase flags for jerseys 2 to 14, mirroring the isPayedN prefs: 1 means bought, and 0, the
	/// PlayerPrefs default for a missing key, means not bought.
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

	/// <summary>
	/// Object whose AudioSource plays on a successful purchase; the noMoney object's source plays
	/// when the coins fall short.
	/// </summary>
	public GameObject cashSound;

	public GameObject buyButton;
	public Text priceText; 
	
	public GameObject noMoney;

	public int price;
	/// <summary>
	/// Coin balance held in memory; Buy lowers it and writes it back to the "Coin" pref, and
	/// coinText shows it every frame.
	/// </summary>
	public int Coins; 
	public Text coinText; 
	public virtual void  Start (){
		Coins = PlayerPrefs.GetInt("Coin");
	}
	
	/// <summary>
	/// Re-syncs the shop labels and buttons from PlayerPrefs every frame.
	/// </summary>
	public virtual void  Update (){
		jno = PlayerPrefs.GetInt("jno");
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


		coinText.text = "Coins: " + Coins;
        // The price shown is jno*25+50, the same sum Buy charges: jno 2 gives 100 and jno 14 gives
        // 400. For jno 0 or 1 it still reads 50 or 75, although the buy button is hidden then.
        priceText.text = "buy (" + (jno*25+50) + ")";       

		// Each jersey from 2 to 14 has a pair of tests: unpaid (0) shows only the buy button, and
		// paid (1) shows only the two play buttons. A flag holding any other value, or a jno
		// outside 0 to 14, matches no test and leaves the buttons as the previous frame set them.
		if (jno == 2 && isPayed2 == 0)
		{
			play1Button.SetActive(false);
			play2Button.SetActive(false);
			buyButton.SetActive(true);
		}
		if (jno == 2 && isPayed2 == 1)
		{
			play1Button.SetActive(true);
			play2Button.SetActive(true);
			buyButton.SetActive(false);
		}
		if (jno == 3 && isPayed3 == 0)
		{
			play1Button.SetActive(false);
			play2Button.SetActive(false);
			buyButton.SetActive(true);
		}
		if (jno == 3 && isPayed3 == 1)
		{
			play1Button.SetActive(true);
			play2Button.SetActive(true);
			buyButton.SetActive(false);
		}
		if (jno == 4 && isPayed4 == 0)
		{
			play1Button.SetActive(false);
			play2Button.SetActive(false);
			buyButton.SetActive(true);
		}
		if (jno == 4 && isPayed4 == 1)
		{
			play1Button.SetActive(true);
			play2Button.SetActive(true);
			buyButton.SetActive(false);
		}
		if (jno == 5 && isPayed5 == 0)
		{
			play1Button.SetActive(false);
			play2Button.SetActive(false);
			buyButton.SetActive(true);
		}
		if (jno == 5 && isPayed5 == 1)
		{
			play1Button.SetActive(true);
			play2Button.SetActive(true);
			buyButton.SetActive(false);
		}
		if (jno == 6 && isPayed6 == 0)
		{
			play1Button.SetActive(false);
			play2Button.SetActive(false);
			buyButton.SetActive(true);
		}
		if (jno == 6 && isPayed6 == 1)
		{
			play1Button.SetActive(true);
			play2Button.SetActive(true);
			buyButton.SetActive(false);
		}
		if (jno == 7 && isPayed7 == 0)
		{
			play1Button.SetActive(false);
			play2Button.SetActive(false);
			buyButton.SetActive(true);
		}
		if (jno == 7 && isPayed7 == 1)
		{
			play1Button.SetActive(true);
			play2Button.SetActive(true);
			buyButton.SetActive(false);
		}
		if (jno == 8 && isPayed8 == 0)
		{
			play1Button.SetActive(false);
			play2Button.SetActive(false);
			buyButton.SetActive(true);
		}
		if (jno == 8 && isPayed8 == 1)
		{
			play1Button.SetActive(true);
			play2Button.SetActive(true);
			buyButton.SetActive(false);
		}
		if (jno == 9 && isPayed9 == 0)
		{
			play1Button.SetActive(false);
			play2Button.SetActive(false);
			buyButton.SetActive(true);
		}
		if (jno == 9 && isPayed9 == 1)
		{
			play1Button.SetActive(true);
			play2Button.SetActive(true);
			buyButton.SetActive(false);
		}
		if (jno == 10 && isPayed10 == 0)
		{
			play1Button.SetActive(false);
			play2Button.SetActive(false);
			buyButton.SetActive(true);
		}
		if (jno == 10 && isPayed10 == 1)
		{
			play1Button.SetActive(true);
			play2Button.SetActive(true);
			buyButton.SetActive(false);
		}
		if (jno == 11 && isPayed11 == 0)
		{
			play1Button.SetActive(false);
			play2Button.SetActive(false);
			buyButton.SetActive(true);
		}
		if (jno == 11 && isPayed11 == 1)
		{
			play1Button.SetActive(true);
			play2Button.SetActive(true);
			buyButton.SetActive(false);
		}
		if (jno == 12 && isPayed12 == 0)
		{
			play1Button.SetActive(false);
			play2Button.SetActive(false);
			buyButton.SetActive(true);
		}
		if (jno == 12 && isPayed12 == 1)
		{
			play1Button.SetActive(true);
			play2Button.SetActive(true);
			buyButton.SetActive(false);
		}
		if (jno == 13 && isPayed13 == 0)
		{
			play1Button.SetActive(false);
			play2Button.SetActive(false);
			buyButton.SetActive(true);
		}
		if (jno == 13 && isPayed13 == 1)
		{
			play1Button.SetActive(true);
			play2Button.SetActive(true);
			buyButton.SetActive(false);
		}
		if (jno == 14 && isPayed14 == 0)
		{
			play1Button.SetActive(false);
			play2Button.SetActive(false);
			buyButton.SetActive(true);
		}
		if (jno == 14 && isPayed14 == 1)
		{
			play1Button.SetActive(true);
			play2Button.SetActive(true);
			buyButton.SetActive(false);
		}
		// Jerseys 0 and 1 need no purchase, so the play buttons are shown and the buy button
		// hidden for them.
		if (jno == 0 || jno == 1)
		{
			play1Button.SetActive(true);
			play2Button.SetActive(true);
			buyButton.SetActive(false);
		}
	}
	
	/// <summary>
	/// Each else belongs to the coin check inside its jno test, so noMoney plays only when the shown
	/// jersey costs more than the coins held.
	/// </summary>
	public virtual void  Buy (){
		// Only the block whose jno matches runs, and the cost checked is again jno*25+50, here
		// 100. With 120 coins, buying jersey 2 leaves 20, sets isPayed2 to 1 and saves both prefs,
		// so the next Update swaps the buy button for the play buttons.
		if (jno == 2)
		if (Coins >= 100)
		{
			Coins = Coins-100;
			cashSound.GetComponent<AudioSource>().Play();
			isPayed2 = 1;
			// Buy does not consult isPayed2; once it is 1, Update hides the buy button for this
			// jersey.
			PlayerPrefs.SetInt("isPayed2",isPayed2);
			PlayerPrefs.SetInt("Coin",Coins);
		}else
		noMoney.GetComponent<AudioSource>().Play();
		// Jerseys 3 to 14 repeat the same pattern, with the cost rising by 25 per step: jno 3
		// costs 125 and jno 8 costs 250.
		if (jno == 3)
		if (Coins >= 125)
		{
			Coins = Coins-125;
			cashSound.GetComponent<AudioSource>().Play();
			isPayed3 = 1;
			PlayerPrefs.SetInt("isPayed3",isPayed3);
			PlayerPrefs.SetInt("Coin",Coins);
		}else
		noMoney.GetComponent<AudioSource>().Play();
		if (jno == 4)
		if (Coins >= 150)
		{
			Coins = Coins-150;
			cashSound.GetComponent<AudioSource>().Play();
			isPayed4 = 1;
			PlayerPrefs.SetInt("isPayed4",isPayed4);
			PlayerPrefs.SetInt("Coin",Coins);
		}else
		noMoney.GetComponent<AudioSource>().Play();
		if (jno == 5)
		if (Coins >= 175)
		{
			Coins = Coins-175;
			cashSound.GetComponent<AudioSource>().Play();
			isPayed5 = 1;
			PlayerPrefs.SetInt("isPayed5",isPayed5);
			PlayerPrefs.SetInt("Coin",Coins);
		}else
		noMoney.GetComponent<AudioSource>().Play();
		if (jno == 6)
		if (Coins >= 200)
		{
			Coins = Coins-200;
			cashSound.GetComponent<AudioSource>().Play();
			isPayed6 = 1;
			PlayerPrefs.SetInt("isPayed6",isPayed6);
			PlayerPrefs.SetInt("Coin",Coins);
		}else
		noMoney.GetComponent<AudioSource>().Play();
		if (jno == 7)
		if (Coins >= 225)
		{
			Coins = Coins-225;
			cashSound.GetComponent<AudioSource>().Play();
			isPayed7 = 1;
			PlayerPrefs.SetInt("isPayed7",isPayed7);
			PlayerPrefs.SetInt("Coin",Coins);
		}else
		noMoney.GetComponent<AudioSource>().Play();
		if (jno == 8)
		if (Coins >= 250)
		{
			Coins = Coins-250;
			cashSound.GetComponent<AudioSource>().Play();
			isPayed8 = 1;
			PlayerPrefs.SetInt("isPayed8",isPayed8);
			PlayerPrefs.SetInt("Coin",Coins);
		}else
		noMoney.GetComponent<AudioSource>().Play();
		if (jno == 9)
		if (Coins >= 275)
		{
			Coins = Coins-275;
			cashSound.GetComponent<AudioSource>().Play();
			isPayed9 = 1;
			PlayerPrefs.SetInt("isPayed9",isPayed9);
			PlayerPrefs.SetInt("Coin",Coins);
		}else
		noMoney.GetComponent<AudioSource>().Play();
		if (jno == 10)
		if (Coins >= 300)
		{
			Coins = Coins-300;
			cashSound.GetComponent<AudioSource>().Play();
			isPayed10 = 1;
			PlayerPrefs.SetInt("isPayed10",isPayed10);
			PlayerPrefs.SetInt("Coin",Coins);
		}else
		noMoney.GetComponent<AudioSource>().Play();
		if (jno == 11)
		if (Coins >= 325)
		{
			Coins = Coins-325;
			cashSound.GetComponent<AudioSource>().Play();
			isPayed11 = 1;
			PlayerPrefs.SetInt("isPayed11",isPayed11);
			PlayerPrefs.SetInt("Coin",Coins);
		}else
		noMoney.GetComponent<AudioSource>().Play();
		if (jno == 12)
		if (Coins >= 350)
		{
			Coins = Coins-350;
			cashSound.GetComponent<AudioSource>().Play();
			isPayed12 = 1;
			PlayerPrefs.SetInt("isPayed12",isPayed12);
			PlayerPrefs.SetInt("Coin",Coins);
		}else
		noMoney.GetComponent<AudioSource>().Play();
		if (jno == 13)
		if (Coins >= 375)
		{
			Coins = Coins-375;
			cashSound.GetComponent<AudioSource>().Play();
			isPayed13 = 1;
			PlayerPrefs.SetInt("isPayed13",isPayed13);
			PlayerPrefs.SetInt("Coin",Coins);
		}else
		noMoney.GetComponent<AudioSource>().Play();
		// Last tier: jersey 14 at 400 coins. If Coins is below the cost, the balance and prefs are
		// left untouched and only the noMoney sound plays.
		if (jno == 14)
		if (Coins >= 400)
		{
			Coins = Coins-400;
			cashSound.GetComponent<AudioSource>().Play();
			isPayed14 = 1;
			PlayerPrefs.SetInt("isPayed14",isPayed14);
			PlayerPrefs.SetInt("Coin",Coins);
		}else
		noMoney.GetComponent<AudioSource>().Play();
	}
}
