/*
 * Draws a level-select screen with Unity's immediate-mode GUI: an optional skinned backdrop and
 * title, a three-by-four grid of twelve river buttons, two navigation buttons and a loading
 * notice. Each OnGUI pass reads saved progress from PlayerPrefs. The integer "Level" decides which
 * river buttons respond, and each "showTimeN" value picks the style a responding button is drawn
 * with. A click on any responding button sets isLoading and calls Application.LoadLevel with a
 * fixed scene name. No state carries between passes except isLoading, which this class sets but
 * never clears.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

/// <summary>
/// ExecuteInEditMode makes Unity run OnGUI in the editor too, so the menu shows in the Game view
/// without entering play mode. AddComponentMenu lists the component under GUI/MainMenu.
/// </summary>
[Serializable]
[ExecuteInEditMode]
[AddComponentMenu("GUI/MainMenu")]
public class GUI_Loader : MonoBehaviour
{
	// Scene loader 
	public GUISkin customSkin;
	/// <summary>
	/// Full-screen background, stretched over the whole window and drawn only when customSkin is
	/// set.
	/// </summary>
	public Texture2D mainMenuBG;
	/// <summary>
	/// Title image whose own pixel height sets the drawn height (height / 2.2), while the width is
	/// stretched to 80% of the screen. It is read only inside the customSkin branch, so it must be
	/// assigned whenever a skin is.
	/// </summary>
	public Texture2D mainTitle;
	public Texture2D OneStar;
	public Texture2D TwoStar;
	public Texture2D ThreeStar;

	/// <summary>
	/// Set by any navigation click. Once true, the loading label is drawn on every later pass,
	/// since nothing in this class resets it. A new instance starts false.
	/// </summary>
	private bool isLoading;

	/// <summary>
	/// Unity may call this several times per frame, once per GUI event. GUI.Button returns true
	/// only for the event in which a click completes, so the load calls run once per click even
	/// though the whole layout is rebuilt on every call.
	/// </summary>
	public virtual void OnGUI()
	{
		// Unity's object truth test is false for an unassigned or destroyed skin. In that case the
		// current skin is left unchanged and no backdrop or title is drawn, but the buttons below
		// still look up their named styles in whatever skin is active.
		if(customSkin)
		{
			// Assigning GUI.skin here affects every GUI call after it in this pass, including the
			// named button and label styles used further down.
			GUI.skin = customSkin;
			// Empty box in the skin's box style covering the screen. It is painted first so the
			// textures after it draw on top, because later calls in a pass paint over earlier
			// ones.
			GUI.Box(new Rect(0, 0, Screen.width, Screen.height), string.Empty);
			// Stretched to the full screen regardless of the texture's own aspect ratio.
			GUI.DrawTexture(new Rect(0,0, Screen.width, Screen.height), mainMenuBG);
			// Screen.width/10 is integer division before the multiply. For example, a 1024-wide
			// screen gives 102 * 8 = 816 pixels rather than 819.2.
			GUI.DrawTexture(new Rect(0, 0, Screen.width/10 *8, mainTitle.height/2.2f), mainTitle);
		}
		
		// GetInt returns 0 for a key never saved, so zero here means no stored value for river 1,
		// and the plain "Menu Button unlocked" style is used below. River 1 has no Level gate and
		// always responds to clicks.
		if(PlayerPrefs.GetInt("showTime1") != 0)
		{				
				// Style tiers by stored value: 110 or more picks "unlocked 3", 90 to 109 picks
				// "unlocked 2", and any other non-zero value, negatives included, picks "unlocked
				// 1". For example, 95 fails this test and passes the next one.
				if(PlayerPrefs.GetInt("showTime1") >= 110 )
		{
			// Grid cell for column 1, row 1. Every river button is 25% of the screen wide and a
			// twelfth of it high. On 1024x768, x = 102*0.5 = 51 and y = 256 - 76*0.75 = 199, with
			// a size of 255 x 64.
			if(GUI.Button(new Rect(Screen.width/10*0.5f, Screen.height/3 - Screen.height/10*0.75f, Screen.width/10*2.5f, Screen.height/12), "River 1", "Menu Button unlocked 3"))
			{	
			print("Loading Scene 1");
			// The flag is set before LoadLevel, and the method then carries on to its end, where
			// the flag makes the loading label draw in this same pass.
			isLoading = true;
				// Scene names are fixed strings and must match scenes added to the build settings,
				// or Unity cannot load them.
				Application.LoadLevel("Scene01");
			}
		}
		else if((PlayerPrefs.GetInt("showTime1") >= 90 && PlayerPrefs.GetInt("showTime1") < 110 )
		)
		{
			// Only reached for values from 90 to 109, since 110 and above were taken by the branch
			// above.
			if(GUI.Button(new Rect(Screen.width/10*0.5f, Screen.height/3 - Screen.height/10*0.75f, Screen.width/10*2.5f, Screen.height/12), "River 1", "Menu Button unlocked 2"))
			{	
			print("Loading Scene 1");
			isLoading = true;
				Application.LoadLevel("Scene01");
			}
		}
		else

		{
			// Catches stored values from 1 to 89 and any negative value.
			if(GUI.Button(new Rect(Screen.width/10*0.5f, Screen.height/3 - Screen.height/10*0.75f, Screen.width/10*2.5f, Screen.height/12), "River 1", "Menu Button unlocked 1"))
			{	
			print("Loading Scene 1");
			isLoading = true;
				Application.LoadLevel("Scene01");
			}
		}
		
		}
		
		
		else
		{
			// Reached when showTime1 is 0 or was never saved.
			if(GUI.Button(new Rect(Screen.width/10*0.5f, Screen.height/3 - Screen.height/10*0.75f, Screen.width/10*2.5f, Screen.height/12), "River 1", "Menu Button unlocked"))
			{	
			print("Loading Scene 1");
			isLoading = true;
				Application.LoadLevel("Scene01");
			}
		}
		
		
		// River 2 needs a Level of at least 1, and river n needs at least n - 1. A Level of 3
		// therefore opens rivers 1 to 4 and leaves 5 to 12 locked. The style choice inside each
		// gate repeats the river 1 pattern with that river's own key.
		if(PlayerPrefs.GetInt("Level") >= 1)
		{
		
		// Each river reads its own key, "showTime" followed by the river number, with the same
		// zero, 90 and 110 thresholds.
		if(PlayerPrefs.GetInt("showTime2") != 0)
		{				
				if(PlayerPrefs.GetInt("showTime2") >= 110 )
		{
			// Column 2: x = width/2 - (width/10)*1.25, which centres the 25%-wide button. On a
			// 1024-wide screen that is 512 - 127.5 = 384.5.
			if(GUI.Button(new Rect(Screen.width/2 - Screen.width/10*1.25f, Screen.height/3 - Screen.height/10*0.75f, Screen.width/10*2.5f, Screen.height/12), "River 2", "Menu Button unlocked 3"))
			{	
				print("Loading Scene 2");
				isLoading = true;
				Application.LoadLevel("Scene02");
			}
		}
		else if((PlayerPrefs.GetInt("showTime2") >= 90 && PlayerPrefs.GetInt("showTime2") < 110 )
		)
		{
			if(GUI.Button(new Rect(Screen.width/2 - Screen.width/10*1.25f, Screen.height/3 - Screen.height/10*0.75f, Screen.width/10*2.5f, Screen.height/12), "River 2", "Menu Button unlocked 2"))
			{	
				print("Loading Scene 2");
				isLoading = true;
				Application.LoadLevel("Scene02");
			}
		}
		else

		{
			if(GUI.Button(new Rect(Screen.width/2 - Screen.width/10*1.25f, Screen.height/3 - Screen.height/10*0.75f, Screen.width/10*2.5f, Screen.height/12), "River 2", "Menu Button unlocked 1"))
			{	
				print("Loading Scene 2");
				isLoading = true;
				Application.LoadLevel("Scene02");
			}
		}
		
		}
		
		
		else
		{
			if(GUI.Button(new Rect(Screen.width/2 - Screen.width/10*1.25f, Screen.height/3 - Screen.height/10*0.75f, Screen.width/10*2.5f, Screen.height/12), "River 2", "Menu Button unlocked"))
			{	
				print("Loading Scene 2");
				isLoading = true;
				Application.LoadLevel("Scene02");
			}
		}
		}
		else
		{
			// Locked state: the button is still drawn, in the locked style, but its return value
			// is ignored, so clicking it does nothing.
			GUI.Button(new Rect(Screen.width/2 - Screen.width/10*1.25f, Screen.height/3 - Screen.height/10*0.75f, Screen.width/10*2.5f, Screen.height/12), "River 2", "Menu Button locked");
		}

		
		// River 3 needs Level 2, and its button ends the first row.
		if(PlayerPrefs.GetInt("Level") >= 2)
		{
		
		if(PlayerPrefs.GetInt("showTime3") != 0)
		{				
				if(PlayerPrefs.GetInt("showTime3") >= 110 )
		{
			// Column 3: x = width - (width/10)*3 leaves a 5% right margin after the 25% button. On
			// a 1024-wide screen that is 1024 - 306 = 718, matching the 51-pixel left margin of
			// column 1.
			if(GUI.Button(new Rect(Screen.width - Screen.width/10*3, Screen.height/3 - Screen.height/10*0.75f, Screen.width/10*2.5f, Screen.height/12), "River 3", "Menu Button unlocked 3"))
			{	
				print("Loading " + "Scene" + PlayerPrefs.GetInt("Level"));
				isLoading = true;
				Application.LoadLevel("Scene03");
			}
		}
		else if((PlayerPrefs.GetInt("showTime3") >= 90 && PlayerPrefs.GetInt("showTime3") < 110 )
		)
		{
			if(GUI.Button(new Rect(Screen.width - Screen.width/10*3, Screen.height/3 - Screen.height/10*0.75f, Screen.width/10*2.5f, Screen.height/12), "River 3", "Menu Button unlocked 2"))
			{	
				print("Loading " + "Scene" + PlayerPrefs.GetInt("Level"));
				isLoading = true;
				Application.LoadLevel("Scene03");
			}
		}
		else

		{
			if(GUI.Button(new Rect(Screen.width - Screen.width/10*3, Screen.height/3 - Screen.height/10*0.75f, Screen.width/10*2.5f, Screen.height/12), "River 3", "Menu Button unlocked 1"))
			{	
				print("Loading " + "Scene" + PlayerPrefs.GetInt("Level"));
				isLoading = true;
				Application.LoadLevel("Scene03");
			}
		}
		
		}
		
		
		else
		{
			if(GUI.Button(new Rect(Screen.width - Screen.width/10*3, Screen.height/3 - Screen.height/10*0.75f, Screen.width/10*2.5f, Screen.height/12), "River 3", "Menu Button unlocked"))
			{	
				print("Loading " + "Scene" + PlayerPrefs.GetInt("Level"));
				isLoading = true;
				Application.LoadLevel("Scene03");
			}
		}
		}
		else
		{
			GUI.Button(new Rect(Screen.width - Screen.width/10*3, Screen.height/3 - Screen.height/10*0.75f, Screen.width/10*2.5f, Screen.height/12), "River 3", "Menu Button locked");
		}


		// Row 2 starts here: y = height/3 + (height/10)*0.5. On a 768-high screen that is 256 + 38
		// = 294, which is 95 pixels below row 1 and leaves a 31-pixel gap under the 64-pixel
		// buttons.
		if(PlayerPrefs.GetInt("Level") >= 3)
		{
		
		if(PlayerPrefs.GetInt("showTime4") != 0)
		{				
				if(PlayerPrefs.GetInt("showTime4") >= 110 )
		{
			if(GUI.Button(new Rect(Screen.width/10*0.5f, Screen.height/3 + Screen.height/10*0.5f, Screen.width/10*2.5f, Screen.height/12), "River 4", "Menu Button unlocked 3"))
			{	
				print("Loading " + "Scene" + PlayerPrefs.GetInt("Level"));
				isLoading = true;
				Application.LoadLevel("Scene04");
			}
		}
		else if((PlayerPrefs.GetInt("showTime4") >= 90 && PlayerPrefs.GetInt("showTime4") < 110 )
		)
		{
			if(GUI.Button(new Rect(Screen.width/10*0.5f, Screen.height/3 + Screen.height/10*0.5f, Screen.width/10*2.5f, Screen.height/12), "River 4", "Menu Button unlocked 2"))
			{	
				print("Loading " + "Scene" + PlayerPrefs.GetInt("Level"));
				isLoading = true;
				Application.LoadLevel("Scene04");
			}
		}
		else

		{
			if(GUI.Button(new Rect(Screen.width/10*0.5f, Screen.height/3 + Screen.height/10*0.5f, Screen.width/10*2.5f, Screen.height/12), "River 4", "Menu Button unlocked 1"))
			{	
				print("Loading " + "Scene" + PlayerPrefs.GetInt("Level"));
				isLoading = true;
				Application.LoadLevel("Scene04");
			}
		}
		
		}
		
		
		else
		{
			if(GUI.Button(new Rect(Screen.width/10*0.5f, Screen.height/3 + Screen.height/10*0.5f, Screen.width/10*2.5f, Screen.height/12), "River 4", "Menu Button unlocked"))
			{	
				print("Loading " + "Scene" + PlayerPrefs.GetInt("Level"));
				isLoading = true;
				Application.LoadLevel("Scene04");
			}
		}
		}
		else
		{
			GUI.Button(new Rect(Screen.width/10*0.5f, Screen.height/3 + Screen.height/10*0.5f, Screen.width/10*2.5f, Screen.height/12), "River 4", "Menu Button locked");

		}


		// River 5 sits in the centre column of row 2 and needs Level 4.
		if(PlayerPrefs.GetInt("Level") >= 4)
		{
		
		if(PlayerPrefs.GetInt("showTime5") != 0)
		{				
				if(PlayerPrefs.GetInt("showTime5") >= 110 )
		{
			if(GUI.Button(new Rect(Screen.width/2 - Screen.width/10*1.25f, Screen.height/3 + Screen.height/10*0.5f, Screen.width/10*2.5f, Screen.height/12), "River 5", "Menu Button unlocked 3"))
			{	
				print("Loading " + "Scene" + PlayerPrefs.GetInt("Level"));
				isLoading = true;
				Application.LoadLevel("Scene05");
			}
		}
		else if((PlayerPrefs.GetInt("showTime5") >= 90 && PlayerPrefs.GetInt("showTime5") < 110 )
		)
		{
			if(GUI.Button(new Rect(Screen.width/2 - Screen.width/10*1.25f, Screen.height/3 + Screen.height/10*0.5f, Screen.width/10*2.5f, Screen.height/12), "River 5", "Menu Button unlocked 2"))
			{	
				print("Loading " + "Scene" + PlayerPrefs.GetInt("Level"));
				isLoading = true;
				Application.LoadLevel("Scene05");
			}
		}
		else

		{
			if(GUI.Button(new Rect(Screen.width/2 - Screen.width/10*1.25f, Screen.height/3 + Screen.height/10*0.5f, Screen.width/10*2.5f, Screen.height/12), "River 5", "Menu Button unlocked 1"))
			{	
				print("Loading " + "Scene" + PlayerPrefs.GetInt("Level"));
				isLoading = true;
				Application.LoadLevel("Scene05");
			}
		}
		
		}
		
		
		else
		{
			if(GUI.Button(new Rect(Screen.width/2 - Screen.width/10*1.25f, Screen.height/3 + Screen.height/10*0.5f, Screen.width/10*2.5f, Screen.height/12), "River 5", "Menu Button unlocked"))
			{	
				print("Loading " + "Scene" + PlayerPrefs.GetInt("Level"));
				isLoading = true;
				Application.LoadLevel("Scene05");
			}
		}
		}
		else
		{
			GUI.Button(new Rect(Screen.width/2 - Screen.width/10*1.25f, Screen.height/3 + Screen.height/10*0.5f, Screen.width/10*2.5f, Screen.height/12), "River 5", "Menu Button locked");
		}


		// River 6 closes row 2 in column 3 and needs Level 5.
		if(PlayerPrefs.GetInt("Level") >= 5)
		{
		
		if(PlayerPrefs.GetInt("showTime6") != 0)
		{				
				if(PlayerPrefs.GetInt("showTime6") >= 110 )
		{
			if(GUI.Button(new Rect(Screen.width - Screen.width/10*3, Screen.height/3 + Screen.height/10*0.5f, Screen.width/10*2.5f, Screen.height/12), "River 6", "Menu Button unlocked 3"))
			{	
				print("Loading " + "Scene" + PlayerPrefs.GetInt("Level"));
				isLoading = true;
				Application.LoadLevel("Scene06");
			}
		}
		else if((PlayerPrefs.GetInt("showTime6") >= 90 && PlayerPrefs.GetInt("showTime6") < 110 )
		)
		{
			if(GUI.Button(new Rect(Screen.width - Screen.width/10*3, Screen.height/3 + Screen.height/10*0.5f, Screen.width/10*2.5f, Screen.height/12), "River 6", "Menu Button unlocked 2"))
			{	
				print("Loading " + "Scene" + PlayerPrefs.GetInt("Level"));
				isLoading = true;
				Application.LoadLevel("Scene06");
			}
		}
		else

		{
			if(GUI.Button(new Rect(Screen.width - Screen.width/10*3, Screen.height/3 + Screen.height/10*0.5f, Screen.width/10*2.5f, Screen.height/12), "River 6", "Menu Button unlocked 1"))
			{	
				print("Loading " + "Scene" + PlayerPrefs.GetInt("Level"));
				isLoading = true;
				Application.LoadLevel("Scene06");
			}
		}
		
		}
		
		
		else
		{
			if(GUI.Button(new Rect(Screen.width - Screen.width/10*3, Screen.height/3 + Screen.height/10*0.5f, Screen.width/10*2.5f, Screen.height/12), "River 6", "Menu Button unlocked"))
			{	
				print("Loading " + "Scene" + PlayerPrefs.GetInt("Level"));
				isLoading = true;
				Application.LoadLevel("Scene06");
			}
		}
		}
		else
		{
			GUI.Button(new Rect(Screen.width - Screen.width/10*3, Screen.height/3 + Screen.height/10*0.5f, Screen.width/10*2.5f, Screen.height/12), "River 6", "Menu Button locked");

		}


		// Row 3 uses an offset of (height/10)*1.75, giving 256 + 133 = 389 on a 768-high screen.
		// River 7 starts it in column 1.
		if(PlayerPrefs.GetInt("Level") >= 6)
		{
		
		if(PlayerPrefs.GetInt("showTime7") != 0)
		{				
				if(PlayerPrefs.GetInt("showTime7") >= 110 )
		{
			if(GUI.Button(new Rect(Screen.width/10*0.5f, Screen.height/3 + Screen.height/10*1.75f, Screen.width/10*2.5f, Screen.height/12), "River 7", "Menu Button unlocked 3"))
			{	
				print("Loading " + "Scene" + PlayerPrefs.GetInt("Level"));
				isLoading = true;
				Application.LoadLevel("Scene07");
			}
		}
		else if((PlayerPrefs.GetInt("showTime7") >= 90 && PlayerPrefs.GetInt("showTime7") < 110 )
		)
		{
			if(GUI.Button(new Rect(Screen.width/10*0.5f, Screen.height/3 + Screen.height/10*1.75f, Screen.width/10*2.5f, Screen.height/12), "River 7", "Menu Button unlocked 2"))
			{	
				print("Loading " + "Scene" + PlayerPrefs.GetInt("Level"));
				isLoading = true;
				Application.LoadLevel("Scene07");
			}
		}
		else

		{
			if(GUI.Button(new Rect(Screen.width/10*0.5f, Screen.height/3 + Screen.height/10*1.75f, Screen.width/10*2.5f, Screen.height/12), "River 7", "Menu Button unlocked 1"))
			{	
				print("Loading " + "Scene" + PlayerPrefs.GetInt("Level"));
				isLoading = true;
				Application.LoadLevel("Scene07");
			}
		}
		
		}
		
		
		else
		{
			if(GUI.Button(new Rect(Screen.width/10*0.5f, Screen.height/3 + Screen.height/10*1.75f, Screen.width/10*2.5f, Screen.height/12), "River 7", "Menu Button unlocked"))
			{	
				print("Loading " + "Scene" + PlayerPrefs.GetInt("Level"));
				isLoading = true;
				Application.LoadLevel("Scene07");
			}
		}
		}
		else
		{
			GUI.Button(new Rect(Screen.width/10*0.5f, Screen.height/3 + Screen.height/10*1.75f, Screen.width/10*2.5f, Screen.height/12), "River 7", "Menu Button locked");
		}


		// River 8 sits in the centre of row 3 and needs Level 7.
		if(PlayerPrefs.GetInt("Level") >= 7)
		{
		
		if(PlayerPrefs.GetInt("showTime8") != 0)
		{				
				if(PlayerPrefs.GetInt("showTime8") >= 110 )
		{
			if(GUI.Button(new Rect(Screen.width/2 - Screen.width/10*1.25f, Screen.height/3 + Screen.height/10*1.75f, Screen.width/10*2.5f, Screen.height/12), "River 8", "Menu Button unlocked 3"))
			{	
				print("Loading " + "Scene" + PlayerPrefs.GetInt("Level"));
				isLoading = true;
				Application.LoadLevel("Scene08");
			}
		}
		else if((PlayerPrefs.GetInt("showTime8") >= 90 && PlayerPrefs.GetInt("showTime8") < 110 )
		)
		{
			if(GUI.Button(new Rect(Screen.width/2 - Screen.width/10*1.25f, Screen.height/3 + Screen.height/10*1.75f, Screen.width/10*2.5f, Screen.height/12), "River 8", "Menu Button unlocked 2"))
			{	
				print("Loading " + "Scene" + PlayerPrefs.GetInt("Level"));
				isLoading = true;
				Application.LoadLevel("Scene08");
			}
		}
		else

		{
			if(GUI.Button(new Rect(Screen.width/2 - Screen.width/10*1.25f, Screen.height/3 + Screen.height/10*1.75f, Screen.width/10*2.5f, Screen.height/12), "River 8", "Menu Button unlocked 1"))
			{	
				print("Loading " + "Scene" + PlayerPrefs.GetInt("Level"));
				isLoading = true;
				Application.LoadLevel("Scene08");
			}
		}
		
		}
		
		
		else
		{
			if(GUI.Button(new Rect(Screen.width/2 - Screen.width/10*1.25f, Screen.height/3 + Screen.height/10*1.75f, Screen.width/10*2.5f, Screen.height/12), "River 8", "Menu Button unlocked"))
			{	
				print("Loading " + "Scene" + PlayerPrefs.GetInt("Level"));
				isLoading = true;
				Application.LoadLevel("Scene08");
			}
		}
		}
		else
		{
			GUI.Button(new Rect(Screen.width/2 - Screen.width/10*1.25f, Screen.height/3 + Screen.height/10*1.75f, Screen.width/10*2.5f, Screen.height/12), "River 8", "Menu Button locked");
		}


		if(PlayerPrefs.GetInt("Level") >= 8)
		{
		
		if(PlayerPrefs.GetInt("showTime9") != 0)
		{				
				if(PlayerPrefs.GetInt("showTime9") >= 110 )
		{
			if(GUI.Button(new Rect(Screen.width - Screen.width/10*3, Screen.height/3 + Screen.height/10*1.75f, Screen.width/10*2.5f, Screen.height/12), "River 9", "Menu Button unlocked 3"))
			{	
				print("Loading " + "Scene" + PlayerPrefs.GetInt("Level"));
				isLoading = true;
				Application.LoadLevel("Scene09");
			}
		}
		else if((PlayerPrefs.GetInt("showTime9") >= 90 && PlayerPrefs.GetInt("showTime9") < 110 )
		)
		{
			if(GUI.Button(new Rect(Screen.width - Screen.width/10*3, Screen.height/3 + Screen.height/10*1.75f, Screen.width/10*2.5f, Screen.height/12), "River 9", "Menu Button unlocked 2"))
			{	
				print("Loading " + "Scene" + PlayerPrefs.GetInt("Level"));
				isLoading = true;
				Application.LoadLevel("Scene09");
			}
		}
		else

		{
			if(GUI.Button(new Rect(Screen.width - Screen.width/10*3, Screen.height/3 + Screen.height/10*1.75f, Screen.width/10*2.5f, Screen.height/12), "River 9", "Menu Button unlocked 1"))
			{	
				print("Loading " + "Scene" + PlayerPrefs.GetInt("Level"));
				isLoading = true;
				Application.LoadLevel("Scene09");
			}
		}
		
		}
		
		
		else
		{
			if(GUI.Button(new Rect(Screen.width - Screen.width/10*3, Screen.height/3 + Screen.height/10*1.75f, Screen.width/10*2.5f, Screen.height/12), "River 9", "Menu Button unlocked"))
			{	
				print("Loading " + "Scene" + PlayerPrefs.GetInt("Level"));
				isLoading = true;
				Application.LoadLevel("Scene09");
			}
		}
		}
		else
		{
			GUI.Button(new Rect(Screen.width - Screen.width/10*3, Screen.height/3 + Screen.height/10*1.75f, Screen.width/10*2.5f, Screen.height/12), "River 9", "Menu Button locked");
		}


		// Row 4 uses an offset of (height/10)*3, giving 256 + 228 = 484 on a 768-high screen. Its
		// buttons end at 548, and river 10 starts the row in column 1.
		if(PlayerPrefs.GetInt("Level") >= 9)
		{
		
		if(PlayerPrefs.GetInt("showTime10") != 0)
		{				
				if(PlayerPrefs.GetInt("showTime10") >= 110 )
		{
			if(GUI.Button(new Rect(Screen.width/10*0.5f, Screen.height/3 + Screen.height/10*3, Screen.width/10*2.5f, Screen.height/12), "River 10", "Menu Button unlocked 3"))
			{	
				print("Loading " + "Scene" + PlayerPrefs.GetInt("Level"));
				isLoading = true;
				Application.LoadLevel("Scene10");
			}
		}
		else if((PlayerPrefs.GetInt("showTime10") >= 90 && PlayerPrefs.GetInt("showTime10") < 110 )
		)
		{
			if(GUI.Button(new Rect(Screen.width/10*0.5f, Screen.height/3 + Screen.height/10*3, Screen.width/10*2.5f, Screen.height/12), "River 10", "Menu Button unlocked 2"))
			{	
				print("Loading " + "Scene" + PlayerPrefs.GetInt("Level"));
				isLoading = true;
				Application.LoadLevel("Scene10");
			}
		}
		else

		{
			if(GUI.Button(new Rect(Screen.width/10*0.5f, Screen.height/3 + Screen.height/10*3, Screen.width/10*2.5f, Screen.height/12), "River 10", "Menu Button unlocked 1"))
			{	
				print("Loading " + "Scene" + PlayerPrefs.GetInt("Level"));
				isLoading = true;
				Application.LoadLevel("Scene10");
			}
		}
		
		}
		
		
		else
		{
			if(GUI.Button(new Rect(Screen.width/10*0.5f, Screen.height/3 + Screen.height/10*3, Screen.width/10*2.5f, Screen.height/12), "River 10", "Menu Button unlocked"))
			{	
				print("Loading " + "Scene" + PlayerPrefs.GetInt("Level"));
				isLoading = true;
				Application.LoadLevel("Scene10");
			}
		}
		}
		else
		{
			GUI.Button(new Rect(Screen.width/10*0.5f, Screen.height/3 + Screen.height/10*3, Screen.width/10*2.5f, Screen.height/12), "River 10", "Menu Button locked");
		}


		// River 11 sits in the centre of row 4 and needs Level 10.
		if(PlayerPrefs.GetInt("Level") >= 10)
		{
	
		if(PlayerPrefs.GetInt("showTime11") != 0)
		{				
				if(PlayerPrefs.GetInt("showTime11") >= 110 )
		{
			if(GUI.Button(new Rect(Screen.width/2 - Screen.width/10*1.25f, Screen.height/3 + Screen.height/10*3, Screen.width/10*2.5f, Screen.height/12), "River 11", "Menu Button unlocked 3"))
			{	
				print("Loading " + "Scene" + PlayerPrefs.GetInt("Level"));
				isLoading = true;
				Application.LoadLevel("Scene11");
			}
		}
		else if((PlayerPrefs.GetInt("showTime11") >= 90 && PlayerPrefs.GetInt("showTime11") < 110 )
		)
		{
			if(GUI.Button(new Rect(Screen.width/2 - Screen.width/10*1.25f, Screen.height/3 + Screen.height/10*3, Screen.width/10*2.5f, Screen.height/12), "River 11", "Menu Button unlocked 2"))
			{	
				print("Loading " + "Scene" + PlayerPrefs.GetInt("Level"));
				isLoading = true;
				Application.LoadLevel("Scene11");
			}
		}
		else

		{
			if(GUI.Button(new Rect(Screen.width/2 - Screen.width/10*1.25f, Screen.height/3 + Screen.height/10*3, Screen.width/10*2.5f, Screen.height/12), "River 11", "Menu Button unlocked 1"))
			{	
				print("Loading " + "Scene" + PlayerPrefs.GetInt("Level"));
				isLoading = true;
				Application.LoadLevel("Scene11");
			}
		}
		
		}
		
		
		else
		{
			if(GUI.Button(new Rect(Screen.width/2 - Screen.width/10*1.25f, Screen.height/3 + Screen.height/10*3, Screen.width/10*2.5f, Screen.height/12), "River 11", "Menu Button unlocked"))
			{	
				print("Loading " + "Scene" + PlayerPrefs.GetInt("Level"));
				isLoading = true;
				Application.LoadLevel("Scene11");
			}
		}
		}
		else
		{
			GUI.Button(new Rect(Screen.width/2 - Screen.width/10*1.25f, Screen.height/3 + Screen.height/10*3, Screen.width/10*2.5f, Screen.height/12), "River 11", "Menu Button locked");

		}


		// River 12, the last cell, needs Level 11 or more. A Level above 11 unlocks nothing
		// further.
		if(PlayerPrefs.GetInt("Level") >= 11)
		{
		
			if(PlayerPrefs.GetInt("showTime12") != 0)
		{				
				if(PlayerPrefs.GetInt("showTime12") >= 110 )
		{
			if(GUI.Button(new Rect(Screen.width - Screen.width/10*3, Screen.height/3 + Screen.height/10*3, Screen.width/10*2.5f, Screen.height/12), "River 12", "Menu Button unlocked 3"))
			{	
				print("Loading " + "Scene" + PlayerPrefs.GetInt("Level"));
				isLoading = true;
				Application.LoadLevel("Scene12");
			}
		}
		else if((PlayerPrefs.GetInt("showTime12") >= 90 && PlayerPrefs.GetInt("showTime12") < 110 )
		)
		{
			if(GUI.Button(new Rect(Screen.width - Screen.width/10*3, Screen.height/3 + Screen.height/10*3, Screen.width/10*2.5f, Screen.height/12), "River 12", "Menu Button unlocked 2"))
			{	
				print("Loading " + "Scene" + PlayerPrefs.GetInt("Level"));
				isLoading = true;
				Application.LoadLevel("Scene12");
			}
		}
		else

		{
			if(GUI.Button(new Rect(Screen.width - Screen.width/10*3, Screen.height/3 + Screen.height/10*3, Screen.width/10*2.5f, Screen.height/12), "River 12", "Menu Button unlocked 1"))
			{	
				print("Loading " + "Scene" + PlayerPrefs.GetInt("Level"));
				isLoading = true;
				Application.LoadLevel("Scene12");
			}
		}
		
		}
		
		
		else
		{
			if(GUI.Button(new Rect(Screen.width - Screen.width/10*3, Screen.height/3 + Screen.height/10*3, Screen.width/10*2.5f, Screen.height/12), "River 12", "Menu Button unlocked"))
			{	
				print("Loading " + "Scene" + PlayerPrefs.GetInt("Level"));
				isLoading = true;
				Application.LoadLevel("Scene12");
			}
		}
		}
		else
		{
			GUI.Button(new Rect(Screen.width - Screen.width/10*3, Screen.height/3 + Screen.height/10*3, Screen.width/10*2.5f, Screen.height/12), "River 12", "Menu Button locked");
		}
		
		
		// Both navigation buttons share one y: height/1.7 minus (height/10)*-1.75, which is
		// height/1.7 plus 1.75 tenths. On a 768-high screen that is about 451.8 + 133 = 584.8,
		// below the grid's last row. High Scores sits right of centre, at 512 + 76.5 = 588.5 on a
		// 1024-wide screen.
		if(GUI.Button(new Rect(Screen.width/2 + Screen.width/10*0.75f, Screen.height/1.7f - Screen.height/10*-1.75f, Screen.width/10*2.5f, Screen.height/12), "High Scores", "Menu Button Small"))
		{
			// These two buttons have no Level gate and respond on every pass.
			isLoading = true;
			Application.LoadLevel("HighScores");
		}
		
		// Main Menu sits left of centre, at 512 - 331.5 = 180.5 on a 1024-wide screen, and ends at
		// 435.5. That mirrors High Scores, leaving a 76.5-pixel gap on each side of the middle.
		if(GUI.Button(new Rect(Screen.width/2 - Screen.width/10*3.25f, Screen.height/1.7f - Screen.height/10*-1.75f, Screen.width/10*2.5f, Screen.height/12), "Main Menu", "Menu Button Small"))
		{
			isLoading = true;
			Application.LoadLevel("StartScene");
		}
		
		// Drawn last so it paints over everything else. Because isLoading is never cleared here,
		// the label stays on screen for as long as this component keeps drawing.
		if(isLoading)
		{
			// Label box 40% wide and a tenth of the screen high, centred horizontally. The -3.1
			// factor pushes it down, for example to 384 + 76*3.1 ≈ 619.6 on a 768-high screen,
			// which overlaps the navigation row. It uses the skin's "White Text" style.
			GUI.Label(new Rect(Screen.width/2 - Screen.width/10*2f, Screen.height/2 - Screen.height/10*-3.1f, Screen.width/10*4, Screen.height/10*1f), "NowLoading", "White Text");
		}
		
	}
}
