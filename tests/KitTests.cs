/*
 * Tests the kit pickers, the shop and the kit buttons, all driven by PlayerPrefs keys that are set
 * before the scripts start. The "jno" and "jno1" keys hold each player's kit index and "isPayedN"
 * marks kit N as bought. "Coin" holds the coins, which the shop spends. The pickers show kits by
 * texture name and label.
 */
using UnityEngine;
using Xunit;

public class KitTests : Scene
{
	[Fact]
	public void PlayerOnePickerShowsEachKitAndWraps()
	{
		// Kit 12 is shown first; the next change gives 13, and the one after wraps to 0, so 13 is
		// the last index.
		PlayerPrefs.SetInt("jno", 12);
		var picker = Add<jerseySelect>();
		Frame();
		Assert.Equal(("munih", "Bayer M"), (picker.jersey.mainTexture.name, picker.jtext.text));
		picker.JnoChange();
		Frame();
		Assert.Equal(("real", "R Madryd", 13), (picker.jersey.mainTexture.name, picker.jtext.text, PlayerPrefs.GetInt("jno")));
		picker.JnoChange();
		Frame();
		Assert.Equal(("inter", "Int Mln", 0), (picker.jersey.mainTexture.name, picker.jtext.text, PlayerPrefs.GetInt("jno")));
	}

	[Fact]
	public void PlayerTwoPickerSkipsLockedKits()
	{
		PlayerPrefs.SetInt("jno1", 1);
		PlayerPrefs.SetInt("isPayed3", 1);
		var picker = Add<jerseySelect1>();
		Frame();
		// From kit 1 the next unlocked kit is 3, because kit 2 has no "isPayed2" key; the picker's
		// field reads 3 while the saved "jno1" reads 2.
		Assert.Equal(("milan", "Mln Red"), (picker.jersey.mainTexture.name, picker.jtext.text));
		picker.JnoChange();
		Run(0.2f);
		Assert.Equal(("porto", "Port Drago", 3), (picker.jersey.mainTexture.name, picker.jtext.text, picker.jno));
		Assert.Equal(2, PlayerPrefs.GetInt("jno1"));
	}

	[Fact]
	public void PlayerTwoPickerWrapsALockedLastKitToTheFirst()
	{
		PlayerPrefs.SetInt("jno1", 12);
		var picker = Add<jerseySelect1>();
		// A saved "jno1" of 12 that is not bought is replaced at start by kit 0.
		Run(0.2f);
		Assert.Equal(("inter", 0), (picker.jersey.mainTexture.name, picker.jno));
		PlayerPrefs.SetInt("isPayed13", 1);
		picker.jno = 12;
		// Kit 13 is bought, so moving on from 12 stops there, and the next change wraps and saves
		// 0.
		picker.JnoChange();
		Run(0.2f);
		Assert.Equal("real", picker.jersey.mainTexture.name);
		picker.JnoChange();
		Assert.Equal(0, PlayerPrefs.GetInt("jno1"));
	}

	/// <summary>
	/// The kit and the coins are saved before the shop is added, so its first frame shows them.
	/// </summary>
	static jerseyBuy Shop(int kit, int coins)
	{
		PlayerPrefs.SetInt("jno", kit);
		PlayerPrefs.SetInt("Coin", coins);
		var shop = Add<jerseyBuy>();
		Frame();
		return shop;
	}

	[Fact]
	public void ShopSellsTheShownKitForCoins()
	{
		var shop = Shop(2, 150);
		Assert.Equal(("buy (100)", "Coins: 150"), (shop.priceText.text, shop.coinText.text));
		Assert.True(shop.buyButton.activeSelf);
		Assert.False(shop.play1Button.activeSelf || shop.play2Button.activeSelf);
		// Kit 2 costs 100: buying it with 150 coins leaves 50, marks "isPayed2", plays the cash
		// sound and swaps the buy button for the two play buttons.
		shop.Buy();
		Frame();
		Assert.Equal((50, 1, "Coins: 50"), (PlayerPrefs.GetInt("Coin"), PlayerPrefs.GetInt("isPayed2"), shop.coinText.text));
		Assert.True(Playing(shop.cashSound) && shop.play1Button.activeSelf && shop.play2Button.activeSelf);
		Assert.False(shop.buyButton.activeSelf || Playing(shop.noMoney));
	}

	[Fact]
	public void ShopRefusesTooFewCoinsAndAlwaysPlaysFreeKits()
	{
		var shop = Shop(14, 399);
		// 399 coins are not enough for kit 14: nothing is spent or marked, and the no-money sound
		// plays.
		shop.Buy();
		Assert.Equal((399, 0), (PlayerPrefs.GetInt("Coin"), PlayerPrefs.GetInt("isPayed14")));
		Assert.True(Playing(shop.noMoney));
		Assert.False(Playing(shop.cashSound));
		// Kit 1 shows the play buttons with no purchase, so the test treats it as free.
		PlayerPrefs.SetInt("jno", 1);
		Frame();
		Assert.True(shop.play1Button.activeSelf && shop.play2Button.activeSelf);
		Assert.False(shop.buyButton.activeSelf);
	}

	[Fact]
	public void KitButtonsSetTheRenderersMaterial()
	{
		var kits = Add<jersey>();
		var renderer = kits.gameObject.AddComponent<Renderer>();
		foreach (var field in typeof(jersey).GetFields())
			if (field.FieldType == typeof(Material))
			{
				// For each public Material field the test calls the method whose name is the
				// field's name with its first letter upper-cased, and expects that very instance
				// on the renderer.
				typeof(jersey).GetMethod(char.ToUpper(field.Name[0]) + field.Name.Substring(1)).Invoke(kits, null);
				Assert.Same(field.GetValue(kits), renderer.material);
			}
	}
}
