/*
 * Shows a high-score screen. Start copies the "HighScores" string from PlayerPrefs into the
 * GUIText on this object, and each OnGUI pass draws it in a text area with a Back button that
 * loads SceneLoader. The background and title are drawn only when customSkin is set.
 */
using System;
using UnityEngine;

[Serializable]
[AddComponentMenu("GUI/MainMenu")]
[ExecuteInEditMode]
public class GUI_HighScores : MonoBehaviour
{
	
	// Use this for initialization
	public virtual void Start()
	{
  		scores = (GUIText) GetComponent(typeof(GUIText));
  		scores.text = PlayerPrefs.GetString("HighScores");
	}
	
    public GUISkin customSkin;
    public Texture2D mainMenuBG;
    public Texture2D mainTitle;
    public Texture2D OneStar;
    public Texture2D TwoStar;
    public Texture2D ThreeStar;
    public GUIText scores;
    private bool isLoading;

    public virtual void OnGUI()
    {
	    if (customSkin) {
	    	GUI.skin = customSkin;
	    	GUI.Box(new Rect(0, 0, Screen.width, Screen.height), String.Empty);
	        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), mainMenuBG);
	        GUI.DrawTexture(new Rect(0, 0, Screen.width / 10 * 8, mainTitle.height / 2.2f), mainTitle);
	    }
	    // The TextArea's returned text is discarded, so edits made on screen never reach
	    // scores.text.
	    GUI.TextArea(new Rect(0, Screen.height / 2 - Screen.height / 10 * 3.2f, Screen.width, Screen.height - Screen.height / 10 * 3), scores.text, "White Text Small");
	    if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 10 * 1.25f, Screen.height / 10 + Screen.height / 10 * 8, Screen.width / 10 * 2.5f, Screen.height / 12), "Back", "Menu Button Small"))
	    {
	    	// Set before loading so that the "NowLoading" label below appears while the scene
	    	// changes.
	    	isLoading = true;
	    	Application.LoadLevel("SceneLoader");
	    }
	    if (isLoading)
	    {
	    	GUI.Label(new Rect(Screen.width / 2 - Screen.width / 10 * 2, Screen.height / 2 - Screen.height / 10 * -3.1f, Screen.width / 10 * 4, Screen.height / 10 * 1), "NowLoading", "White Text");
        }
    }

    public virtual void Main()
    {
    }
}
