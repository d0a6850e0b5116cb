/*
 * Tests drive the tournament menu, the level progress script and the match script through the
 * PlayerPrefs keys they share, such as CurrentLevel, HighScore, listNo and Coin. Each test begins
 * from the fresh scene and empty prefs set up by the Scene constructor, then seeds prefs before
 * adding a script, because the scripts read those prefs on their first frame. Frames then advance
 * at 30 per second, and the tests check texts, objects, time scale and prefs.
 */
using UnityEngine;
using Xunit;

public class TournamentTests : Scene
{
	[Fact]
	public void MenuShowsLevelsAndTheNextOpponent()
	{
		PlayerPrefs.SetInt("CurrentLevel", 3);
		PlayerPrefs.SetInt("HighScore", 2);
		var menu = Add<turnuvaKontrol>();
		Frame();
		// With CurrentLevel 3 and HighScore 2, the best shown and the stored HighScore both rise
		// to 3.
		Assert.Equal(("Current : Level 3", "Best : Level 3", 3), (menu.currentLevelText.text, menu.highScoreText.text, PlayerPrefs.GetInt("HighScore")));
		Assert.Equal(("manu", "Man Reds"), (menu.jersey.mainTexture.name, menu.rakipText.text));
		menu.Listup();
		Assert.Equal(4, PlayerPrefs.GetInt("CurrentLevel"));
		// Ten more calls carry the level from 4 to 14, and the call after that wraps it to 1.
		for (var level = 5; level <= 14; level++) menu.Listup();
		Assert.Equal(14, PlayerPrefs.GetInt("CurrentLevel"));
		menu.Listup();
		Assert.Equal(1, PlayerPrefs.GetInt("CurrentLevel"));
	}

	[Fact]
	public void MenuWithoutALevelShowsTheFirstOpponentAndKeepsTheBest()
	{
		PlayerPrefs.SetInt("HighScore", 9);
		var menu = Add<turnuvaKontrol>();
		Frame();
		Assert.Equal(("Current : Level 0", "Best : Level 9", 9), (menu.currentLevelText.text, menu.highScoreText.text, PlayerPrefs.GetInt("HighScore")));
		Assert.Equal(("inter", "Int Mln"), (menu.jersey.mainTexture.name, menu.rakipText.text));
		// With no CurrentLevel stored, the menu shows level 0, yet one Listup call stores 2.
		menu.Listup();
		Assert.Equal(2, PlayerPrefs.GetInt("CurrentLevel"));
	}

	[Fact]
	public void ProgressAdvancesToTheChampion()
	{
		PlayerPrefs.SetInt("CurrentLevel", 14);
		var progress = Add<turnuvaKontrolGame>();
		// Hiding champText first lets the test show that only the second Listup call, made at
		// level 15, activates it.
		progress.champText.SetActive(false);
		Frame();
		Assert.Equal(("Current : Level 14", "Best : Level 14", 14), (progress.currentLevelText.text, progress.highScoreText.text, PlayerPrefs.GetInt("listNo")));
		progress.Listup();
		Assert.Equal((15, 15), (PlayerPrefs.GetInt("CurrentLevel"), PlayerPrefs.GetInt("listNo")));
		Assert.False(progress.champText.activeSelf);
		progress.Listup();
		Assert.True(progress.champText.activeSelf);
		Assert.Equal(15, PlayerPrefs.GetInt("CurrentLevel"));
	}

	/// <summary>
	/// Coin is seeded at 100, so each payout can be read as the rise above 100.
	/// </summary>
	static startGameTurnuva Match(int playerScore, int rakipScore)
	{
		PlayerPrefs.SetInt("Coin", 100);
		PlayerPrefs.SetInt("playerScore", playerScore);
		PlayerPrefs.SetInt("rakipScore", rakipScore);
		return Add<startGameTurnuva>();
	}

	[Fact]
	public void MatchCountsDownFrozenThenPlaysAndPaysAWin()
	{
		var match = Match(1, 0);
		var ball = match.ball.GetComponent<Rigidbody>();
		// After 2.9 seconds the countdown shows "1", time runs at 1.5, and the players and ball
		// are still held kinematic.
		Run(2.9f);
		Assert.Equal(("1", 1.5f), (match.timeText.text, Time.timeScale));
		Assert.True(match.player1.isKinematic && match.rakip3.isKinematic && ball.isKinematic && Playing(match));
		Assert.False(Playing(match.whistle));
		Run(0.2f);
		Assert.False(match.player1.isKinematic || match.rakip3.isKinematic || ball.isKinematic);
		Assert.True(Playing(match.whistle) && match.matchTimerText.enabled);
		Assert.Equal((5, "89"), (ball.velocity.y, match.matchTimerText.text));
		Run(91);
		Assert.True(match.gameWinCanvas.activeSelf && match.winText.activeSelf && match.player1.isKinematic);
		// A 1 to 0 win pays 30 coins, taking 100 to 130.
		Assert.Equal((130, "Coins: 130"), (PlayerPrefs.GetInt("Coin"), match.cointext.text));
	}

	[Theory]
	[InlineData(0, 0, 110)]
	[InlineData(0, 1, 100)]
	public void MatchPaysADrawAndNothingForALoss(int playerScore, int rakipScore, int coins)
	{
		var match = Match(playerScore, rakipScore);
		foreach (var shown in new[] { match.gameOverCanvas, match.drawText, match.lostText }) shown.SetActive(false);
		Run(95);
		Assert.Equal((true, playerScore == rakipScore, playerScore < rakipScore), (match.gameOverCanvas.activeSelf, match.drawText.activeSelf, match.lostText.activeSelf));
		Assert.Equal(coins, PlayerPrefs.GetInt("Coin"));
	}

	[Fact]
	public void ChampionReceivesTwoHundredCoins()
	{
		PlayerPrefs.SetInt("CurrentLevel", 14);
		var progress = Add<turnuvaKontrolGame>();
		// The champion's 200 coins plus the seeded 100 give 300, and reloading the scene must not
		// pay them again.
		Match(0, 0);
		Run(1);
		progress.Listup();
		Run(8);
		Assert.Equal(300, PlayerPrefs.GetInt("Coin"));
		Application.LoadLevel("gameTurnuva");
		Add<turnuvaKontrolGame>();
		Add<startGameTurnuva>();
		Run(8);
		Assert.Equal(300, PlayerPrefs.GetInt("Coin"));
	}

	[Fact]
	public void PauseStopsTheMatchClockAndResumeRestartsIt()
	{
		var match = Match(0, 0);
		Run(10);
		match.PauseGame();
		var shown = match.matchTimerText.text;
		Run(5);
		// The pause sets the time scale to 0, so five more seconds leave the clock text unchanged.
		Assert.Equal((shown, 0f), (match.matchTimerText.text, Time.timeScale));
		Assert.True(match.gamePauseCanvas.activeSelf);
		match.ResumeGame();
		Run(2);
		Assert.NotEqual(shown, match.matchTimerText.text);
		Assert.False(match.gamePauseCanvas.activeSelf);
	}
}
