/*
 * Button handlers for the menus that load scenes by name, quit the app, and pause or resume play
 * through Time.timeScale.
 */
using UnityEngine;
using System;

[Serializable]
public class playGame : MonoBehaviour
{
    public GameObject pauseButton;

    public virtual void PlayGame()
    {
        Application.LoadLevel("game1player");
        // Gameplay runs at 1.5 times normal speed. timeScale carries over across scene loads, so
        // setting it here keeps a previous pause from leaking into the new scene.
        Time.timeScale = 1.5F;
    }

    public virtual void PlayGame2()
    {
        Application.LoadLevel("game2player");
        Time.timeScale = 1.5F;
    }

    public virtual void PlayGameTurnuva()
    {
        Application.LoadLevel("gameTurnuva");
        Time.timeScale = 1.5F;
    }

    public virtual void PlayNewTurnuva()
    {
        // Level 1 restarts the tournament; turnuvaKontrol and turnuvaKontrolGame read this key as
        // the current level.
        PlayerPrefs.SetInt("CurrentLevel", 1);
        Application.LoadLevel("gameTurnuva");
        Time.timeScale = 1.5F;
    }

    public virtual void TeamSelect()
    {
        Application.LoadLevel("teamSelect");
    }

    public virtual void MainMenuGame()
    {
        Application.LoadLevel("mainMenu");
    }

    public virtual void AppQuit()
    {
        Application.Quit();
    }

    public virtual void PauseGame()
    {
        // Zero halts physics and scaled time, and ResumeGame restores 1.5, not 1.
        Time.timeScale = 0;
    }

    public virtual void ResumeGame()
    {
        Time.timeScale = 1.5F;
        pauseButton.SetActive(false);
    }

    public virtual void ResetScores()
    {
        PlayerPrefs.SetInt("CurrentLevel", 1);
    }

    public virtual void TurnuvaMenu()
    {
        Application.LoadLevel("turnuvaMenu");
    }

    public virtual void Main()
    {
    }
}
