using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Runs a river from the boat: counts whole seconds of play and balloons, stops play at an
/// obstacle or the finish, saves progress at the finish, and puts the level back for a retry.
/// </summary>
[Serializable]
public class StartController : MonoBehaviour
{
    public bool gameStarted;
    public bool endLevel;
    public bool hitObstacle;
    public float speed;
    public int nextSceneToLoad;
    public int showTime;
    public int pointCount;
    private float playTime;
    private AccelerometerMover mover;
    private GUI_HUD hud;
    private List<GameObject> collectedBalloons = new List<GameObject>();

    public virtual void Update()
    {
        if (gameStarted && !endLevel && !hitObstacle)
        {
            playTime += Time.deltaTime;
            showTime = (int)playTime;
        }
    }

    /// <summary>
    /// Called by the HUD's Retry buttons; gameStarted stays as the caller set it.
    /// </summary>
    public virtual void ResetLevel()
    {
        hitObstacle = false;
        endLevel = false;
        playTime = 0;
        showTime = 0;
        pointCount = 0;
        mover.ResetCharacter();
        foreach (var balloon in collectedBalloons)
            balloon.active = true;
        collectedBalloons.Clear();
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        if (!gameStarted || endLevel || hitObstacle)
            return;
        if (other.gameObject.tag == "Balloon")
        {
            pointCount++;
            other.gameObject.active = false;
            collectedBalloons.Add(other.gameObject);
        }
        else if (other.gameObject.tag == "Obstacle")
        {
            hitObstacle = true;
            gameStarted = false;
            hud.retryGame = true;
        }
        else if (other.gameObject.tag == "Finish")
        {
            endLevel = true;
            hud.retryContinue = true;
            // Saved for the loader: the next river opens, the best of the HUD's ratings picks the
            // river's style (0 means none saved), and the HUD's score joins the high scores.
            int river = nextSceneToLoad - 1;
            if (river > PlayerPrefs.GetInt("Level"))
                PlayerPrefs.SetInt("Level", river);
            int rating = 110 - showTime + pointCount - river;
            int saved = PlayerPrefs.GetInt("showTime" + river);
            if (saved == 0 || rating > saved)
                PlayerPrefs.SetInt("showTime" + river, rating);
            int score = (110 - showTime) * 10 + pointCount * 20 - river;
            string scores = PlayerPrefs.GetString("HighScores");
            PlayerPrefs.SetString("HighScores", (scores.Length > 0 ? scores + "\n" : String.Empty) + PlayerPrefs.GetString("playerName") + ": " + score + " (River " + river + ")");
            PlayerPrefs.Save();
        }
    }

    public virtual void Main()
    {
        mover = (AccelerometerMover)GetComponent(typeof(AccelerometerMover));
        hud = (GUI_HUD)FindObjectOfType(typeof(GUI_HUD));
    }
}
