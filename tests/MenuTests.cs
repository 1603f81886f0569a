/*
 * Walks the menu screens: each test loads a scene, adds the canvas script with its scene-name
 * fields filled in, runs a frame, then calls a button method. It then checks the loaded scene
 * name, the PlayerPrefs left behind and what was printed. Splash, Menu, WorldSelect and
 * LevelSelect are the setup helpers. LevelSelect fills every string field with its own name, so
 * the loaded scene shows which field a button used. Engine calls such as opening a URL or quitting
 * are checked through the lines they log.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;
using Xunit;

/// <summary>Splash, menus, world and level select, the game-over screen and the way back.</summary>
public class MenuTests
{
    static GotoScene1 Splash()
    {
        Host.Load("Splash");
        var splash = Host.Add<GotoScene1>("SplashCanvas");
        splash.loadScene = "Menu_StartGame";
        splash.loadAfterSeconds = 2f;
        Engine.Frame(0.02f);
        return splash;
    }

    [Fact]
    public void SplashLoadsItsSceneAfterTheWait()
    {
        Splash();
        // One frame from Splash() plus the 95 of Host.Run(1.9f) is 1.92 s, still short of the 2 s
        // wait. The next 5 frames pass it.
        Host.Run(1.9f);
        Assert.Equal("Splash", Application.loadedLevelName);
        Host.Run(0.1f);
        Assert.Equal("Menu_StartGame", Application.loadedLevelName);
    }

    [Fact]
    public void SplashSkipLoadsAtOnceAndTheTimedLoadNeverFires()
    {
        Splash().OnSkipButton();
        Assert.Equal("Menu_StartGame", Application.loadedLevelName);
        // This canvas belongs to the new scene. If it is still the same object after 3 s, the
        // timed load never ran and reloaded nothing.
        var menu = new GameObject("MenuCanvas");
        Host.Run(3f);
        Assert.Same(menu, GameObject.Find("MenuCanvas"));
    }

    static MenuCanvasFunctions Menu()
    {
        // Unlike Host.Load this keeps PlayerPrefs, so values set before a Menu() call reach the
        // button.
        Application.LoadLevel("Menu_StartGame");
        var menu = Host.Add<MenuCanvasFunctions>("MenuCanvas");
        menu.loadSceneOnNewGameButton = "NewGame";
        menu.loadSceneOnLoadButton = "WorldSelect";
        menu.loadSceneOnScoreBoardButton = "ScoreBoard";
        menu.loadSceneOnHelpButton = "Help";
        Engine.Frame(0.02f);
        return menu;
    }

    [Fact]
    public void MainMenuButtons()
    {
        var keys = new[] { "taraqi", "AwalLunmber", "AtolLunmber", "MojoodaLunmber" };
        Host.Load("Menu_StartGame");
        foreach (var key in keys) PlayerPrefs.SetInt(key, 5);
        // New game zeroes MojoodaLunmber but leaves taraqi at 5.
        Menu().NewGameButtonAction();
        Assert.Equal(("NewGame", 0, 5), (Application.loadedLevelName, PlayerPrefs.GetInt("MojoodaLunmber"), PlayerPrefs.GetInt("taraqi")));
        PlayerPrefs.SetInt("MojoodaLunmber", 5);
        // The load button zeroes MojoodaLunmber too, checked again after it was set back to 5.
        Menu().LoadButtonAction();
        Assert.Equal(("WorldSelect", 0), (Application.loadedLevelName, PlayerPrefs.GetInt("MojoodaLunmber")));
        Menu().ScoreBoardButtonAction();
        Assert.Equal("ScoreBoard", Application.loadedLevelName);
        Menu().HelpButtonAction();
        Assert.Equal("Help", Application.loadedLevelName);

        var menu = Menu();
        // Reset reloads the menu and zeroes all four keys. What it prints is discarded.
        Host.Output(menu.ResetGameButtonAction);
        Assert.Equal("Menu_StartGame", Application.loadedLevelName);
        Assert.All(keys, key => Assert.Equal(0, PlayerPrefs.GetInt(key)));
        Assert.StartsWith("OpenURL https://", Host.Output(menu.NewsButtonAction));
        // The flag is cleared first, so the check proves this quit call set it.
        Engine.quit = false;
        Assert.Equal("Quit", Host.Output(menu.QuitButtonAction));
        Assert.True(Engine.quit);
    }

    static (LoadLevelCanvasFunctions canvas, GameObject popUp) WorldSelect(int taraqi, int total)
    {
        Host.Load("WorldSelect");
        PlayerPrefs.SetInt("taraqi", taraqi);
        PlayerPrefs.SetInt("AtolLunmber", total);
        PlayerPrefs.SetInt("MojoodaLunmber", 4);
        var popUp = new GameObject("PopUpMsg");
        var canvas = Host.Add<LoadLevelCanvasFunctions>("LevelCanvas");
        canvas.sceneOnLevel1 = "World01";
        canvas.sceneOnLevel2 = "World02";
        // Either a total of 50 or taraqi 20 opens world two. The values 19 and 49 fall one short
        // of each.
        canvas.milestoneGrandTotal = 50;
        Engine.Frame(0.02f);
        return (canvas, popUp);
    }

    [Fact]
    public void WorldSelectOpensWorldOneAndRefusesALockedWorldTwo()
    {
        var (canvas, popUp) = WorldSelect(19, 49);
        Assert.False(popUp.activeSelf);
        Host.Output(canvas.World02ButtonAction);
        // A refused world two keeps the scene, shows the pop-up and still zeroes MojoodaLunmber
        // from 4.
        Assert.Equal(("WorldSelect", true, 0), (Application.loadedLevelName, popUp.activeSelf, PlayerPrefs.GetInt("MojoodaLunmber")));
        canvas.OnCloseButton();
        Assert.False(popUp.activeSelf);
        canvas.World01ButtonAction();
        Assert.Equal("World01", Application.loadedLevelName);
    }

    [Theory]
    [InlineData(20, 0)]
    [InlineData(0, 50)]
    public void WorldTwoOpensByTaraqiOrByTheTotal(int taraqi, int total)
    {
        var (canvas, _) = WorldSelect(taraqi, total);
        canvas.World02ButtonAction();
        Assert.Equal(("World02", 0), (Application.loadedLevelName, PlayerPrefs.GetInt("MojoodaLunmber")));
    }

    /// <summary>A level-select scene whose scene fields each name themselves.</summary>
    static T LevelSelect<T>(int taraqi) where T : MonoBehaviour, new()
    {
        Host.Load("LevelSelect");
        PlayerPrefs.SetInt("taraqi", taraqi);
        var select = Host.Add<T>("LevelCanvas");
        // Only public string fields are filled, each with its own name; for example sceneOnB01
        // gets "sceneOnB01".
        foreach (var field in typeof(T).GetFields().Where(f => f.FieldType == typeof(string))) field.SetValue(select, field.Name);
        Engine.Frame(0.02f);
        return select;
    }

    [Fact]
    public void LevelSelectOpensTheFreeLevelAndEscapeGoesBack()
    {
        LevelSelect<LoadLevelWorld01>(0).B01ButtonAction();
        Assert.Equal("sceneOnB01", Application.loadedLevelName);
        var select = LevelSelect<LoadLevelWorld01>(0);
        // taraqi rises to 5 only after the first frame, and B02 is still expected to refuse,
        // printing the lock message and staying put.
        PlayerPrefs.SetInt("taraqi", 5);
        Assert.Equal("Level is not unlocked", Host.Output(select.B02ButtonAction));
        // Escape loads sceneOnEscapeKey on the next frame.
        Engine.Press(KeyCode.Escape);
        Engine.Frame(0.02f);
        Assert.Equal("sceneOnEscapeKey", Application.loadedLevelName);
    }

    [Theory]
    [InlineData(1, "B20", 19)]
    [InlineData(2, "B40", 39)]
    [InlineData(3, "B02", 41)]
    public void LevelButtonOpensAtItsThresholdAndNotJustUnder(int world, string button, int threshold)
    {
        // Each button is pressed once one below its threshold and once at it. For world 1's B20,
        // taraqi 18 is refused, then 19 opens sceneOnB20.
        foreach (var taraqi in new[] { threshold - 1, threshold })
        {
            MonoBehaviour select = world switch
            {
                1 => LevelSelect<LoadLevelWorld01>(taraqi),
                2 => LevelSelect<LoadLevelWorld02>(taraqi),
                _ => LevelSelect<LoadLevelWorld03>(taraqi),
            };
            // The select is held as a plain MonoBehaviour, so its button method is found by name
            // through reflection.
            var log = Host.Output(() => select.GetType().GetMethod(button + "ButtonAction").Invoke(select, null));
            var opens = taraqi == threshold;
            // A refusal keeps LevelSelect loaded and prints the lock message. An opening prints
            // nothing.
            Assert.Equal(opens ? "sceneOn" + button : "LevelSelect", Application.loadedLevelName);
            Assert.Equal(opens ? "" : "Level is not unlocked", log);
        }
    }

    [Fact]
    public void LockedLevelTakesTheLockedColour()
    {
        Host.Load("LevelSelect");
        PlayerPrefs.SetInt("taraqi", 3);
        // With taraqi 3, level 3 is open and keeps its colour, while level 4, one past it, takes
        // lockedLevelsColor.
        var locked = new Color(0.5f, 0.5f, 0.5f);
        var levels = new[] { 3, 4 }.Select(number =>
        {
            var level = Host.Add<ColorsOfLockedWorldsNLevels>("Level" + number);
            level.globalLevelNumber = number;
            level.lockedLevelsColor = locked;
            level.levelText = level.gameObject.AddComponent<Text>();
            return level.levelText;
        }).ToArray();
        Engine.Frame(0.02f);
        Assert.Equal(new[] { default(Color), locked }, levels.Select(text => text.color));
    }

    [Fact]
    public void GameOverScreenShowsTheBestAndTheRunAndSkipsAnUnsetLabel()
    {
        Host.Load("GameOver");
        PlayerPrefs.SetInt("AwalLunmber", 9);
        PlayerPrefs.SetInt("MojoodaLunmber", 4);
        var screen = Host.Add<HighScoreCurrentScore>("GameOverCanvas");
        screen.highScoreText = Host.Add<Text>("HighScore");
        screen.CurrScoreText = Host.Add<Text>("CurrentScore");
        // This second screen has no current-score label. It is expected to still fill its high
        // score rather than fail on the unset one.
        Host.Add<HighScoreCurrentScore>("OtherCanvas").highScoreText = Host.Add<Text>("OtherHighScore");
        Engine.Frame(0.02f);
        // AwalLunmber 9 is shown as the best and MojoodaLunmber 4 as the run.
        Assert.Equal(("HighScore 9", "Current Score 4"), (screen.highScoreText.text, screen.CurrScoreText.text));
        Assert.Equal("HighScore 9", GameObject.Find("OtherHighScore").GetComponent<Text>().text);
    }

    [Fact]
    public void BackToMenuAsksFirstAndYesFreesTheAxes()
    {
        Host.Load("level1");
        var panel = Host.Add<ConfirmationPanel>("ConfirmationPanelObject");
        var button = Host.Add<BackToMenuButtonAction>("MenuButton");
        Engine.Frame(0.02f);
        // The panel is expected to hide itself during its first frame.
        Assert.False(panel.gameObject.activeSelf);
        button.MenuButtonAction();
        Assert.True(panel.gameObject.activeSelf);
        panel.NoButtonAction();
        Assert.False(panel.gameObject.activeSelf);
        // The axes are registered just before Yes, so their removal can be observed.
        CrossPlatformInputManager.RegisterVirtualAxis("Horizontal");
        CrossPlatformInputManager.RegisterVirtualAxis("Vertical");
        panel.YesButtonAction();
        Assert.Equal("Menu_StartGame", Application.loadedLevelName);
        Assert.False(CrossPlatformInputManager.AxisExists("Horizontal") || CrossPlatformInputManager.AxisExists("Vertical"));
    }
}
