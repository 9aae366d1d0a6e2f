/*
 * Drives the game through the engine's frame loop as a player would. Each test opens a scene, runs
 * frames, taps controls found by the text or texture name they were drawn with, and checks the GUI
 * pass, the scripts' fields and the saved preferences. Frames are 1/30 s, so frame counts stand
 * for time: 30 frames is one second.
 */
using System.IO;
using UnityEngine;
using Xunit;

// The engine's part is one static loop, so the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    private static readonly Vector3 resetPos = new Vector3(0, 38.8f, -989.5f);

    public GameTests()
    {
        // Setting the path drops the cached values, so the next read looks for this new file,
        // finds none and starts empty; saved levels, ratings and scores never carry over between
        // tests.
        PlayerPrefs.path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Input.acceleration = Vector3.zero;
        // The sprite and water tests count animation frames from this clock, so it restarts at 0.
        Time.time = 0;
    }

    private static T Find<T>() where T : UnityEngine.Object
    {
        // Returns null when no active object has the component, since FindObjectOfType skips
        // inactive objects.
        return (T)UnityEngine.Object.FindObjectOfType(typeof(T));
    }

    private static GameObject Named(string name)
    {
        // Searches inactive objects too, so a collected balloon can still be found.
        return Engine.scene.Find(go => go.name == name);
    }

    // The first control of the last frame showing this text or texture.
    private static GUIControl Drawn(string textOrImage)
    {
        // Texture names come from the script's field names, as Scenes fills them; null means
        // nothing matched, which tests use to check that a control is gone.
        return GUI.drawn.Find(c => c.text == textOrImage || c.image == textOrImage);
    }

    // The text drawn right after a label: the number the HUD shows beside it.
    private static string NumberBeside(string label)
    {
        // Relies on the HUD drawing each value as the very next control after its label.
        return GUI.drawn[GUI.drawn.IndexOf(Drawn(label)) + 1].text;
    }

    private static void Click(string textOrImage)
    {
        var r = Drawn(textOrImage).rect;
        // Touches the centre of the control in a new frame; Update runs before that frame's GUI
        // pass, so the press takes effect in OnGUI.
        Engine.Frame(new Vector2(r.x + r.width / 2, r.y + r.height / 2));
    }

    private static void Frames(int count)
    {
        for (int i = 0; i < count; i++)
            Engine.Frame();
    }

    // Opens a river for a player who has saved a name, and presses Start if asked.
    private static StartController River(int river, bool start)
    {
        // A saved name skips the name prompt, which otherwise replaces the start panel.
        PlayerPrefs.SetString("playerName", "Ann");
        // Builds the two-digit names Scenes.Open accepts: 1 becomes Scene01, 10 stays Scene10.
        Scenes.Open(river < 10 ? "Scene0" + river : "Scene" + river);
        // A first frame draws the start panel, so startImage can be found for the click.
        Engine.Frame();
        if (start)
            Click("startImage");
        return Find<StartController>();
    }

    [Fact]
    public void LevelSelectOpensRiversUpToTheSavedLevelAndLoadsTheirScenes()
    {
        // With Level 1 saved, River 2 is unlocked and River 3 onward are locked.
        PlayerPrefs.SetInt("Level", 1);
        Scenes.Open("SceneLoader");
        Engine.Frame();
        Assert.Equal("Menu Button unlocked", Drawn("River 2").style);
        Assert.Equal("Menu Button locked", Drawn("River 3").style);
        Assert.Equal("Menu Button locked", Drawn("River 12").style);

        // A locked river asks for no scene and shows no loading image.
        Click("River 3");
        Assert.Null(Application.levelToLoad);
        Assert.Null(Drawn("NowLoading"));
        Click("River 2");
        Assert.Equal("Scene02", Application.levelToLoad);
        Assert.NotNull(Drawn("NowLoading"));
        Click("High Scores");
        Assert.Equal("HighScores", Application.levelToLoad);
        Click("Main Menu");
        Assert.Equal("StartScene", Application.levelToLoad);
    }

    [Theory]
    [InlineData(0, "Menu Button unlocked")]
    [InlineData(110, "Menu Button unlocked 3")]
    [InlineData(109, "Menu Button unlocked 2")]
    [InlineData(89, "Menu Button unlocked 1")]
    public void LevelSelectStylesARiverByItsSavedRating(int rating, string style)
    {
        // A rating of 0 counts as none saved and keeps the plain style; 110, 109 and 89 give
        // styles 3, 2 and 1.
        PlayerPrefs.SetInt("showTime1", rating);
        Scenes.Open("SceneLoader");
        Engine.Frame();
        Assert.Equal(style, Drawn("River 1").style);
    }

    [Fact]
    public void NameEntryKeepsAskingUntilANameIsTyped()
    {
        Scenes.Open("Scene01");
        // An empty name with Return is refused, so the next frame still shows the prompt and
        // field, and no Start.
        Engine.Frame(typed: "", key: KeyCode.Return);
        Engine.Frame();
        Assert.NotNull(Drawn("Input name below"));
        Assert.Contains(GUI.drawn, c => c.kind == "TextField");
        Assert.Null(Drawn("startImage"));

        // A key a frame: the field stays, and nothing is saved until Return.
        Engine.Frame(typed: "A");
        Engine.Frame(typed: "An");
        Assert.NotNull(Drawn("Input name below"));
        Assert.Equal("", PlayerPrefs.GetString("playerName"));
        Engine.Frame(typed: "Ann", key: KeyCode.Return);
        Assert.Equal("Ann", PlayerPrefs.GetString("playerName"));
        Engine.Frame();
        Assert.NotNull(Drawn("Hi, Ann"));
        Assert.Null(Drawn("Input name below"));
    }

    [Fact]
    public void StartPanelGreetsAndStartBeginsTimedPlay()
    {
        var start = River(1, false);
        Assert.NotNull(Drawn("Hi, Ann"));
        Assert.Equal("1", NumberBeside("River: "));
        Assert.NotNull(Drawn("Collect: "));
        Assert.NotNull(Drawn("balloonImage"));
        // Before Start, 40 frames leave the clock at 0, since StartController counts only while
        // gameStarted is true.
        Frames(40);
        Assert.Equal("0", NumberBeside("Time: "));

        Click("startImage");
        Assert.True(start.gameStarted);
        // Play starts in the click frame's GUI pass, so 45 more frames plus one count 46 / 30 =
        // 1.53 s, shown as 1 because showTime truncates.
        Frames(45);
        Assert.Null(Drawn("Hi, Ann"));
        start.pointCount = 2;
        Engine.Frame();
        Assert.Equal("1", NumberBeside("Time: "));
        Assert.Equal("40", NumberBeside("Points: "));
    }

    [Fact]
    public void ExitLeavesForTheLevelSelect()
    {
        var start = River(1, true);
        start.pointCount = 3;
        Click("exitImage");
        Assert.Equal("SceneLoader", Application.levelToLoad);
        // Leaving resets the level, so points already gathered are dropped.
        Assert.Equal(0, start.pointCount);
    }

    [Fact]
    public void TiltSteersAndLeansTheBoatOnlyWhilePlaying()
    {
        var start = River(1, false);
        var boat = Named("Boat").transform;
        Input.acceleration = new Vector3(0.5f, -0.3f, 0);
        Frames(10);
        // Before Start, the boat holds its start position and does not lean, whatever the tilt.
        Assert.Equal(resetPos, boat.position);
        Assert.Equal(0, boat.localRotation.y);

        Click("startImage");
        Frames(10);
        Assert.True(boat.position.x > 10 && boat.position.z > resetPos.z + 20);
        Assert.Equal(0.2f, boat.localRotation.y, 3);
        // Sideways tilt past 4 plays row 2 of the sheet.
        Assert.Equal(0.25f, Named("Boat").transform.renderer.material.mainTextureOffset.y, 3);

        // Setting endLevel directly freezes the boat just as reaching the finish does.
        start.endLevel = true;
        var stopped = boat.position;
        Frames(5);
        Assert.Equal(stopped, boat.position);
    }

    [Theory]
    [InlineData(0.5f, 0.035f)]
    [InlineData(0, 0.02f)]
    [InlineData(-0.5f, 0.01f)]
    public void RiverSpeedFollowsHowFarDownstreamTheBoatIs(float forwardTilt, float speed)
    {
        var start = River(1, true);
        Input.acceleration = new Vector3(forwardTilt, -0.3f, 0);
        Frames(30);
        Assert.Equal(speed, start.speed);
    }

    [Fact]
    public void BoatSpritePlaysOneRowOfTheSheetByTheClock()
    {
        River(1, true);
        Input.acceleration = new Vector3(0.5f, 0, 0);
        var material = Named("Boat").transform.renderer.material;
        // Forward tilt plays row 0 at 24 frames a second: 11/30 s is frame 8.
        Frames(9);
        Assert.Equal(0.8f, material.mainTextureOffset.x, 3);
        Assert.Equal(0.75f, material.mainTextureOffset.y, 3);
        // A scale of 0.1 by 0.25 means 10 columns and 4 rows, so the column offset steps by 0.1
        // and the row offset is 0.75 minus 0.25 per row.
        Assert.Equal(new Vector2(0.1f, 0.25f), material.mainTextureScale);
        // The bump map follows the main texture, so both show the same cell.
        Assert.Equal(material.mainTextureOffset, material.GetTextureOffset("_BumpMap"));
        // 14/30 s is frame 11, back to column 1 of the same row.
        Frames(3);
        Assert.Equal(0.1f, material.mainTextureOffset.x, 3);
    }

    [Fact]
    public void WaterLoopsAStripOf24FramesAtTenASecond()
    {
        // The water runs without Start, so this test never presses it.
        River(1, false);
        var material = Named("Water").transform.renderer.material;
        Frames(10);
        // 10 frames is 1/3 s, which is frame 3 at ten a second, giving offset 3/24.
        Assert.Equal(3 / 24f, material.GetTextureOffset("_MainTex").x, 4);
        Assert.Equal(new Vector2(1 / 24f, 1), material.GetTextureScale("_MainTex"));
        // 80/30 s is frame 26, which wraps to 2.
        Frames(69);
        Assert.Equal(2 / 24f, material.GetTextureOffset("_MainTex").x, 4);
    }

    [Fact]
    public void ResetLevelPutsTheBoatBackAndClearsTimeAndPoints()
    {
        var start = River(1, true);
        Input.acceleration = new Vector3(0.5f, -0.3f, 0);
        Frames(40);
        start.pointCount = 2;
        start.ResetLevel();
        Assert.Equal(resetPos, Named("Boat").transform.position);
        Assert.Equal(0, start.showTime);
        Assert.Equal(0, start.pointCount);
        Assert.True(start.gameStarted);
    }

    [Fact]
    public void BalloonCountsOnceAndIsBackAfterReset()
    {
        var start = River(1, true);
        var balloon = Named("Balloon 1");
        // Driving back over the spot cannot count the balloon again, because inactive objects are
        // left out of the boat's collision checks.
        Input.acceleration = new Vector3(0.5f, -0.01f, 0);
        Frames(12);
        Input.acceleration = new Vector3(-0.5f, -0.01f, 0);
        Frames(12);
        Assert.Equal(1, start.pointCount);
        Assert.Equal("20", NumberBeside("Points: "));

        start.ResetLevel();
        // ResetLevel reactivates each collected balloon and empties its list.
        Assert.True(balloon.active);
    }

    [Fact]
    public void ObstacleStopsPlayAndRetryGivesTheStartPanelWithTheBoatBack()
    {
        var start = River(1, true);
        // A positive y tilt steers toward negative x, where the obstacle sits at x = -40.
        Input.acceleration = new Vector3(0, 0.5f, 0);
        Frames(15);
        Assert.True(start.hitObstacle);
        Assert.False(start.gameStarted);
        // The hit row, 3, is the sheet's lowest.
        Assert.Equal(0, Named("Boat").transform.renderer.material.mainTextureOffset.y, 3);

        // After a hit, Retry returns to the start panel with the boat reset, rather than playing
        // at once as it does after the finish.
        Click("retryImage");
        Engine.Frame();
        Assert.Equal(resetPos, Named("Boat").transform.position);
        Assert.False(start.hitObstacle);
        Assert.NotNull(Drawn("Hi, Ann"));
        Assert.Null(Drawn("retryImage"));
    }

    [Fact]
    public void FinishShowsTheScoreAndKeepsTheBestRating()
    {
        var start = River(1, true);
        Input.acceleration = new Vector3(0.5f, -0.01f, 0);
        Frames(60);
        // One balloon in one second on river 1: score 1090 + 20 - 1, rating 109, two stars.
        Assert.True(start.endLevel);
        Assert.Equal("scoreImage2", Drawn("Score: 1109").image);
        Assert.Equal(1, PlayerPrefs.GetInt("Level"));
        // The rating works out as 110 - 1 + 1 - 1 = 109.
        Assert.Equal(109, PlayerPrefs.GetInt("showTime1"));

        // Retry plays again at once; a slower run saves its score but not its rating.
        Click("retryImage");
        Assert.True(start.gameStarted);
        Assert.Equal(resetPos, Named("Boat").transform.position);
        Input.acceleration = Vector3.zero;
        // 600 idle frames still count while playing, so the run takes about 21 s: score (110 - 21)
        // * 10 + 20 - 1 = 909 and rating 110 - 21 + 1 - 1 = 89, lower than 109, so the saved
        // rating stays.
        Frames(600);
        Input.acceleration = new Vector3(0.5f, -0.01f, 0);
        Frames(60);
        Assert.Equal("scoreImage1", Drawn("Score: 909").image);
        Assert.Equal(109, PlayerPrefs.GetInt("showTime1"));
        // Each finish appends one line to the high scores, oldest first.
        Assert.Equal("Ann: 1109 (River 1)\nAnn: 909 (River 1)", PlayerPrefs.GetString("HighScores"));
    }

    [Theory]
    [InlineData(1, "Scene02")]
    [InlineData(9, "Scene10")]
    [InlineData(12, "SceneLoader")]
    public void ContinueAfterTheFinishLoadsTheNextRiver(int river, string scene)
    {
        // The finish only raises the saved Level, so a higher saved level stays.
        PlayerPrefs.SetInt("Level", 5);
        River(river, true);
        Input.acceleration = new Vector3(0.5f, -0.01f, 0);
        Frames(60);
        Assert.Equal(System.Math.Max(5, river), PlayerPrefs.GetInt("Level"));
        // After the finish, the same button continues: river 9 loads Scene10, and river 12 goes
        // back to SceneLoader.
        Click("startImage");
        Assert.Equal(scene, Application.levelToLoad);
    }

    [Fact]
    public void HighScoresShowsTheSavedScoresAndBackLeaves()
    {
        PlayerPrefs.SetString("HighScores", "Ann: 1109 (River 1)");
        Scenes.Open("HighScores");
        Engine.Frame();
        // The saved scores are shown as they are stored, in one text area.
        Assert.Equal("TextArea", Drawn("Ann: 1109 (River 1)").kind);
        Click("Back");
        Assert.Equal("SceneLoader", Application.levelToLoad);
    }
}
