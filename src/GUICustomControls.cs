/*
 * Draws the game's HUD labels and menu buttons with immediate-mode GUI calls, so each method only
 * works when called from an OnGUI pass. Rectangles are built from the screen size in tenths. Each
 * call names a style ("Score", "hints", "countdown", "numbers", "InterfaceButton") that the active
 * GUI.skin must supply. The bool methods return true only on the pass in which the button is
 * clicked.
 */
using System;
using UnityEngine;

[Serializable]
public class GUICustomControls : MonoBehaviour
{
    public virtual void Score(string text, Texture2D image)
    {
        // Screen.width / 10 is integer division. At 1024 wide it is 102, so the banner starts at
        // 512 - 714 = -202 and is 1428 wide: centred, but overhanging both edges.
        GUI.Button(new Rect(Screen.width / 2 - Screen.width / 10 * 7, Screen.height / 2 - Screen.height / 10 * 0.5f, Screen.width / 10 * 14, Screen.height / 10 * 2), new GUIContent(text, image), "Score");
    }

    public virtual void hints(string text, Texture2D image)
    {
    	// The image and the text use slightly different rectangles, so the text sits a little
    	// higher and wider than the picture.
    	GUI.Label(new Rect(Screen.width / 2 - Screen.width / 10 * 6, Screen.height / 2 - Screen.height / 10 * 1.5f, Screen.width / 10 * 12, Screen.height / 10 * 1.5f), image, "hints");
        GUI.Label(new Rect(Screen.width / 2 - Screen.width / 10 * 7.5f, Screen.height / 2 - Screen.height / 10 * 1.8f, Screen.width / 10 * 14, Screen.height / 10 * 2), text, "hints");
    }
    
    public virtual void level(int river, string text)
    {
        // Caption and number share one rectangle; the "countdown" and "numbers" styles decide how
        // the two lie over each other.
        GUI.Label(new Rect(Screen.width / 2 - Screen.width / 10 * 2, Screen.height / 10 * 5, Screen.width / 10 * 4, Screen.height / 10 * 1), text, "countdown");
        GUI.Label(new Rect(Screen.width / 2 - Screen.width / 10 * 2, Screen.height / 10 * 5, Screen.width / 10 * 4, Screen.height / 10 * 1), river.ToString(), "numbers");
    }
    
    public virtual void timer(int seconds, string text)
    {
        GUI.Label(new Rect(Screen.width - Screen.width / 10 * 4, Screen.height / 10 * 0.25f, Screen.width / 10 * 4, Screen.height / 10 * 1), text, "countdown");
        GUI.Label(new Rect(Screen.width - Screen.width / 10 * 4, Screen.height / 10 * 0.25f, Screen.width / 10 * 4, Screen.height / 10 * 1), seconds.ToString(), "numbers");
    }

    public virtual void scoreKeeper(int points, string text)
    {
        // Uses the same right-hand strip as timer, one tenth of the height lower, so the points
        // sit below the time.
        GUI.Label(new Rect(Screen.width - Screen.width / 10 * 4, Screen.height / 10 * 1.25f, Screen.width / 10 * 4, Screen.height / 10 * 1), text, "countdown");
        GUI.Label(new Rect(Screen.width - Screen.width / 10 * 4, Screen.height / 10 * 1.25f, Screen.width / 10 * 4, Screen.height / 10 * 1), points.ToString(), "numbers");
    }

    public virtual bool exitButton(string text, Texture2D image)
    {
        return GUI.Button(new Rect(Screen.width / 10 * 0.5f, Screen.height / 10 * 0.25f, Screen.width / 10 * 2, Screen.height / 10 * 1), new GUIContent(text, image), "InterfaceButton");
    }

    public virtual bool selectionButton(string text, Texture2D image)
    {
        // Under 800 pixels wide the button scales with the screen. A 640x480 screen gives a 128x48
        // button at (256, 360), because subtracting -2.5 tenths puts it below centre. Wider
        // screens get a fixed 150x71 button 120 pixels below centre.
        return ((Screen.width < 800) ? (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 10 * 1, Screen.height / 2 - Screen.height / 10 * -2.5f, Screen.width / 10 * 2, Screen.height / 10 * 1), new GUIContent(text, image), "InterfaceButton")) : (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 10 * 1, Screen.height / 2 + 120, 150, 71), new GUIContent(text, image), "InterfaceButton")));
    }

    public virtual bool selectionLeftButton(string text, Texture2D image)
    {
        // At 640 wide this button sits at x 160, left of the centre button, while the right-hand
        // button sits at x 352.
        return ((Screen.width < 800) ? (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 10 * 2.5f, Screen.height / 2 - Screen.height / 10 * -2.5f, Screen.width / 10 * 2, Screen.height / 10 * 1), new GUIContent(text, image), "InterfaceButton")) : (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 10 * 4, Screen.height / 2 + 120, 150, 71), new GUIContent(text, image), "InterfaceButton")));
    }

    public virtual bool selectionRightButton(string text, Texture2D image)
    {
        return ((Screen.width < 800) ? (GUI.Button(new Rect(Screen.width / 2 + Screen.width / 10 * 0.5f, Screen.height / 2 - Screen.height / 10 * -2.5f, Screen.width / 10 * 2, Screen.height / 10 * 1), new GUIContent(text, image), "InterfaceButton")) : (GUI.Button(new Rect(Screen.width / 2 + Screen.width / 10 * 4, Screen.height / 2 + 120, 150, 71), new GUIContent(text, image), "InterfaceButton")));
    }

    public virtual void Main()
    {
    }
}
