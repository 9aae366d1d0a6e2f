/*
 * Draws the in-level HUD on every OnGUI pass from the state of a StartController: the time and
 * points, an exit button, and one of several panels. The panel is chosen by the startGame,
 * retryGame and retryContinue flags and by whether a player name is stored. Button clicks write
 * back into the StartController (gameStarted, hitObstacle, pointCount, ResetLevel) or load another
 * scene. Awake finds the GUICustomControls and Main finds the StartController; both must be in
 * place before OnGUI runs.
 */
using System;
using UnityEngine;

[Serializable]
public class GUI_HUD : MonoBehaviour
{
	private int nextSceneToLoad;
    public bool startGame = true;
    public bool retryGame = false;
    public bool retryContinue;
    public GUISkin customSkin;
    public bool askForName;
    public Texture2D balloonImage;
    public Texture2D startImage;
    public Texture2D retryImage;
    public Texture2D exitImage;
    public Texture2D scoreImage1;
    public Texture2D scoreImage2;
    public Texture2D scoreImage3;
    private GUICustomControls customControls;
    public StartController startScript;
    private iPhoneKeyboard keyboard;
    public string tempString = String.Empty;
    public string playerName = String.Empty;

    public virtual void Awake()
    {
        customControls = (GUICustomControls)FindObjectOfType(typeof(GUICustomControls));
        if (((PlayerPrefs.GetString("playerName")).Length < 1)) {
        	
        }
    }

    public virtual void OnGUI()
    {
    	// Copied on every pass, so the scene choices below follow the controller's current value.
    	nextSceneToLoad = startScript.nextSceneToLoad;
	    if (customSkin) {
	    	GUI.skin = customSkin;
	    }
	    customControls.timer(startScript.showTime, "Time: ");
	    // Each collected item shows as 20 points.
	    int points = startScript.pointCount * 20;
	    customControls.scoreKeeper(points, "Points: ");
	    // When no name is stored, askForName is set, which hides the start panel and shows the
	    // name field instead.
	    if (((PlayerPrefs.GetString("playerName")).Length < 1)) {
        	askForName = true;
        }
        else
        {
       		askForName = false;
          	playerName = PlayerPrefs.GetString("playerName");
        }
	    if (customControls.exitButton(String.Empty, exitImage))
	    {
	    	startScript.pointCount = 0;
	    	Application.LoadLevel("SceneLoader");
	    }
	    if ((this.startGame && !askForName))
	    {
	        customControls.hints("Collect: ", balloonImage);
	    	// The river number is one less than the next scene index, so nextSceneToLoad 4 shows
	    	// River 3.
	    	customControls.level(nextSceneToLoad - 1, "River: ");
	    	GUI.Label(new Rect(Screen.width / 2 - Screen.width / 10 * 4, Screen.height / 2 - Screen.height / 10 * 2.25f, Screen.width / 10 * 8, Screen.height / 10 * 0.55f), "Hi, " + PlayerPrefs.GetString("playerName"), "Menu Button");
	        if (customControls.selectionButton(String.Empty, startImage))
	        {
	            startScript.gameStarted = true;
	            this.startGame = false;
	            startScript.pointCount = 0;
	        }
	    }
	    // The && short-circuits, so the retry button is only drawn and tested while retryGame is
	    // set.
	    if ((this.retryGame && customControls.selectionButton(String.Empty, retryImage)))
	    {
	    	startScript.ResetLevel();
	        this.startGame = true;
	        this.retryGame = false;
	    }
	    if (this.retryContinue)
	    {
	        // startGame ends false here, so after this retry play resumes without the start panel.
	        if ((this.customControls.selectionLeftButton(String.Empty, this.retryImage)))
	        {
	            this.retryGame = false;
	            this.startGame = true;
	            startScript.hitObstacle = false;
	            startScript.gameStarted = true;
	            this.startGame = false;
	            startScript.ResetLevel();
	            this.retryContinue = false;
	        }
	        // Scene index 13 sends the right-hand button back to SceneLoader instead of loading a
	        // next level.
	        if (nextSceneToLoad != 13)
	        {
	        	if (customControls.selectionRightButton(String.Empty, startImage))
	        	{
	        		// Indices below 10 are zero-padded: 7 loads "Scene07" and 11 loads "Scene11".
	        		if (nextSceneToLoad < 10) {
	        			Application.LoadLevel("Scene0" + nextSceneToLoad);
	        			Debug.Log("loading" + nextSceneToLoad);
	        			this.retryContinue = false;
	        		}
	        		else
	        		{
	        			Application.LoadLevel("Scene" + nextSceneToLoad);
	        			Debug.Log("loading" + nextSceneToLoad);
	        			this.retryContinue = false;
	        		}
	        	}
	        }
	        else
	        {
	        	if (customControls.selectionRightButton(String.Empty, startImage))
	        	{
		        	Application.LoadLevel("SceneLoader");
		        	this.retryContinue = false;
		        }
	        }
	        // Example: showTime 50, pointCount 12 and nextSceneToLoad 4 give a score of 60 * 10 +
	        // 240 - 3 = 837 and a rating of 60 + 12 - 3 = 69. That is below 90, so scoreImage1 is
	        // shown; a rating of 110 or more shows scoreImage3, and 90 to 109 shows scoreImage2.
	        int currentScore = (110 - startScript.showTime) * 10 + startScript.pointCount * 20 - (nextSceneToLoad - 1);
	        int rating = 110 - startScript.showTime + startScript.pointCount - (nextSceneToLoad - 1);
	        if(rating >= 110)
        	{
          		customControls.Score("Score: " + currentScore, scoreImage3);
          	}
        	else if(rating >= 90 && rating < 110)
  			{
          		customControls.Score("Score: " + currentScore, scoreImage2);
  			}
  			else
  			{
  				customControls.Score("Score: " + currentScore, scoreImage1);
  			}
	    }
	    if (askForName)
	    {
	    	GUI.Label(new Rect(Screen.width / 2 - Screen.width / 10 * 4, Screen.height / 2 - Screen.height / 10 * 2, Screen.width / 10 * 8, Screen.height / 10 * 0.55f), "Input name below", "Menu Button");
	    	playerName = GUI.TextField(new Rect(Screen.width / 2 - Screen.width / 10 * 4, Screen.height / 2 - Screen.height / 10 * 1.25f, Screen.width / 10 * 8, Screen.height / 10 * 0.55f), playerName, "Menu Button Small");
	    	// While no on-screen keyboard shows, the typed name is saved when Return is pressed, as
	    	// saving a partial edit would hide the field after its first character.
	    	if(iPhoneKeyboard.visible)
        {
            if (keyboard != null && keyboard.done)
            {
                playerName = keyboard.text;
            }
        }
        else if (Event.current.keyCode == KeyCode.Return)
        {
           //Save text to PlayerPrefs
           PlayerPrefs.SetString("playerName", playerName);
           // Save writes the preference out at once; on the next pass the name check at the top
           // finds it and turns askForName off.
           PlayerPrefs.Save();
        }
	    }
    }

    /// <summary>
    /// OnGUI reads startScript from its first line, so this lookup must run before the first GUI
    /// pass.
    /// </summary>
    public virtual void Main()
{
      startScript = (StartController)FindObjectOfType(typeof(StartController));
    }
}
