using System;
using UnityEngine;
using Xunit;

public class MenuTests : Scene
{
	[Fact]
	public void MenuButtonsAskForLevelsAndPause()
	{
		var menu = Add<playGame>();
		foreach (var (press, level, scale) in new (Action, string, float)[] {
			(menu.PlayGame, "game1player", 1.5f), (menu.PlayGame2, "game2player", 1.5f), (menu.PlayGameTurnuva, "gameTurnuva", 1.5f),
			(menu.TeamSelect, "teamSelect", 0), (menu.MainMenuGame, "mainMenu", 0), (menu.TurnuvaMenu, "turnuvaMenu", 0) })
		{
			// The time scale is zeroed before each press, so the assertion shows whether the
			// button set it: 1.5 for the three match levels, left at 0 for the menus.
			Time.timeScale = 0;
			press();
			Assert.Equal((level, scale), (Application.loadedLevelName, Time.timeScale));
		}
		// Pausing sets the scale to 0, and resuming restores 1.5 and hides the pause button.
		menu.PauseGame();
		Assert.Equal(0, Time.timeScale);
		menu.ResumeGame();
		Assert.Equal(1.5f, Time.timeScale);
		Assert.False(menu.pauseButton.activeSelf);
		menu.PlayNewTurnuva();
		Assert.Equal(("gameTurnuva", 1), (Application.loadedLevelName, PlayerPrefs.GetInt("CurrentLevel")));
		// ResetScores brings a saved level of 9 back to 1.
		PlayerPrefs.SetInt("CurrentLevel", 9);
		menu.ResetScores();
		Assert.Equal(1, PlayerPrefs.GetInt("CurrentLevel"));
		menu.AppQuit();
		Assert.True(Application.quitRequested);
	}

	[Fact]
	public void ExitMenuHidesAtStartAndLeaves()
	{
		var exit = Add<exitCanvas>();
		Frame();
		// The exit canvas hides itself on its first frame, and popUpExitMenu shows it again.
		Assert.False(exit.gameObject.activeSelf);
		exit.popUpExitMenu();
		Assert.True(exit.gameObject.activeSelf);
		exit.BackToMain();
		Assert.Equal("mainMenu", Application.loadedLevelName);
		exit.AppQuit();
		Assert.True(Application.quitRequested);
	}

	[Fact]
	public void PanelsShowAndHide()
	{
		var options = Add<optionCanvas>();
		var close = Add<closeButton>();
		var hidden = Add<setActive>();
		Frame();
		// After the first frame the options panel and the setActive object are hidden and the
		// close button's object stays visible.
		Assert.Equal((false, true, false), (options.gameObject.activeSelf, close.gameObject.activeSelf, hidden.gameObject.activeSelf));
		options.popUpExitMenu();
		close.Close();
		Assert.Equal((true, false), (options.gameObject.activeSelf, close.gameObject.activeSelf));
	}

	static ratetThisApp Launch()
	{
		// Loading the menu level clears the scene, so the scripts of earlier launches get no more
		// messages. The popup is hidden before the frame, so any later showing comes from the new
		// script's start.
		Application.LoadLevel("mainMenu");
		var rate = Add<ratetThisApp>();
		rate.ratePopup.SetActive(false);
		Frame();
		return rate;
	}

	[Fact]
	public void RatePromptOnTheThirdLaunchOpensTheStore()
	{
		// The first two launches show no prompt and the third does; after Rate opens the store
		// page, the popup closes and the fourth launch stays quiet.
		Assert.False(Launch().ratePopup.activeSelf);
		Assert.False(Launch().ratePopup.activeSelf);
		var third = Launch();
		Assert.True(third.ratePopup.activeSelf);
		third.Rate();
		Assert.Equal("market://details?id=com.example.funny.football", Application.openedURL);
		Assert.False(third.ratePopup.activeSelf);
		Assert.False(Launch().ratePopup.activeSelf);
	}

	[Fact]
	public void RatePromptLaterComesBackThreeLaunchesLaterAndNeverStops()
	{
		Launch();
		Launch();
		Launch().Later();
		// Later resets the count to 0, so the prompt comes back on the third launch after it.
		Assert.Equal(0, PlayerPrefs.GetInt("count"));
		Assert.False(Launch().ratePopup.activeSelf);
		Assert.False(Launch().ratePopup.activeSelf);
		var again = Launch();
		Assert.True(again.ratePopup.activeSelf);
		again.Never();
		// Never stores 5 in "count", and the next three launches show no prompt.
		Assert.Equal(5, PlayerPrefs.GetInt("count"));
		for (int i = 0; i < 3; i++) Assert.False(Launch().ratePopup.activeSelf);
	}

	[Fact]
	public void HighScoreLabelShowsTheSavedLevel()
	{
		PlayerPrefs.SetInt("HighScore", 7);
		var label = Add<hihgScore>();
		Frame();
		// The label prefixes the saved level with "High Score: Level ".
		Assert.Equal("High Score: Level 7", label.highScoreText.text);
	}
}
