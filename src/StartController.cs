using System;
using UnityEngine;

/// <summary>
/// Runs a river from the boat: counts whole seconds of play and balloons, and puts the level back
/// for a retry.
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
    }

    public virtual void Main()
    {
        mover = (AccelerometerMover)GetComponent(typeof(AccelerometerMover));
    }
}
