/*
 * Each test builds a level through Host.FlyingLevel or by hand and drives it with SendMessage,
 * direct button calls, Engine.Press and frames from Engine.Frame or Host.Run. It then reads UI
 * texts, PlayerPrefs keys, the loaded scene name or GameObject.Find. The scene list, PlayerPrefs
 * and SubjectMotion's statics are shared, so these tests must not run at once. The key
 * MojoodaLunmber is checked against the score, AtolLunmber against the total and AwalLunmber
 * against the best.
 */
using UnityEngine;
using Xunit;

/// <summary>The flying levels: scoring, gems, navigation, pause, flight and the model's tilt.</summary>
public class FlyingTests
{
    [Fact]
    public void PipesAndGemsScoreAndSave()
    {
        var game = Host.FlyingLevel("level2", total: 10);
        // From a total of 10, a pipe gives 1 (score 1, total 11), a gem 1 more (2, 12) and a
        // special gem 2 (4, 14); with no earlier best, the best key follows the score.
        foreach (var (reward, score, total) in new[] { ("PipeReward", 1, 11), ("GemReward", 2, 12), ("SpecialGemReward", 4, 14) })
        {
            game.gameObject.SendMessage(reward);
            Assert.Equal((score.ToString(), "Total Score " + total), (game.scoreUI.text, game.grandTotalUI.text));
            Assert.Equal((score, total, score), (PlayerPrefs.GetInt("MojoodaLunmber"), PlayerPrefs.GetInt("AtolLunmber"), PlayerPrefs.GetInt("AwalLunmber")));
        }
    }

    [Fact]
    public void RunUnderTheBestLeavesTheBest()
    {
        var game = Host.FlyingLevel("level2", best: 9);
        game.gameObject.SendMessage("PipeReward");
        // A score of 1 is below the saved best of 9, so the best stays.
        Assert.Equal(9, PlayerPrefs.GetInt("AwalLunmber"));
    }

    [Fact]
    public void TotalMilestoneInLevelOneUnlocksAndShowsTheMessage()
    {
        var game = Host.FlyingLevel("level1", total: 48);
        // Find sees only active objects, so null means the message is hidden at the start.
        Assert.Null(GameObject.Find("TaraqiText"));
        // 48 + 1 = 49 leaves taraqi at 0, and the special gem's 2 more make 51 and set it to 1.
        game.gameObject.SendMessage("PipeReward");
        Assert.Equal(0, PlayerPrefs.GetInt("taraqi"));
        game.gameObject.SendMessage("SpecialGemReward");
        Assert.Equal(1, PlayerPrefs.GetInt("taraqi"));
        Assert.NotNull(GameObject.Find("TaraqiText"));
        Host.Run(2.5f);
        Assert.Null(GameObject.Find("TaraqiText"));
    }

    [Fact]
    public void NewBestRunReachingTheScoreMilestoneUnlocks()
    {
        var game = Host.FlyingLevel("level1");
        // Five special gems at 2 points each make a score of 10.
        for (var i = 0; i < 5; i++) game.gameObject.SendMessage("SpecialGemReward");
        Assert.Equal(1, PlayerPrefs.GetInt("taraqi"));
    }

    [Theory]
    [InlineData("level2", 0)]
    [InlineData("level1", 5)]
    public void MilestoneCountsOnlyInLevelOneWhileTaraqiIsBelowOne(string scene, int taraqi)
    {
        // A total of 60 and a score of 10 would otherwise unlock, yet level2 never counts, and
        // level1 with taraqi already at 5 does not either.
        var game = Host.FlyingLevel(scene, taraqi, total: 60);
        for (var i = 0; i < 10; i++) game.gameObject.SendMessage("PipeReward");
        Assert.Equal(taraqi, PlayerPrefs.GetInt("taraqi"));
        Assert.Null(GameObject.Find("TaraqiText"));
    }

    /// <summary>
    /// Builds a gem of kind T with its collider and a child GemMesh renderer, then runs one frame
    /// so that T's Start runs, since behaviours start only inside Engine.Frame.
    /// </summary>
    static (GameObject gem, BoxCollider collider, MeshRenderer mesh) Gem<T>() where T : Component, new()
    {
        var gem = new GameObject("Gem");
        gem.AddComponent<T>();
        var collider = gem.AddComponent<BoxCollider>();
        var mesh = Host.Add<MeshRenderer>("GemMesh");
        mesh.transform.parent = gem.transform;
        Engine.Frame(0.02f);
        return (gem, collider, mesh);
    }

    [Fact]
    public void BirdCollectsGemsThatComeBackAfterThreeSeconds()
    {
        var game = Host.FlyingLevel("level2");
        var bird = Host.Add<BoxCollider>("BirdCollider");
        bird.tag = "Bird";
        var gem = Gem<GemOnCollection>();
        var special = Gem<SpecialGemCollection>();
        // Both gems receive the tagged bird collider as the message's single argument; the gem's 1
        // plus the special gem's 2 make 3.
        gem.gem.SendMessage("OnTriggerEnter", bird, SendMessageOptions.DontRequireReceiver);
        special.gem.SendMessage("OnTriggerEnter", bird, SendMessageOptions.DontRequireReceiver);
        Assert.Equal("3", game.scoreUI.text);
        Assert.False(gem.collider.enabled || gem.mesh.enabled || special.collider.enabled || special.mesh.enabled);
        Host.Run(3f);
        Assert.True(gem.collider.enabled && gem.mesh.enabled && special.collider.enabled && special.mesh.enabled);
    }

    [Fact]
    public void GemIgnoresAnyOtherTag()
    {
        var game = Host.FlyingLevel("level2");
        var pipe = Host.Add<BoxCollider>("Pipe");
        var gem = Gem<GemOnCollection>();
        var special = Gem<SpecialGemCollection>();
        gem.gem.SendMessage("OnTriggerEnter", pipe, SendMessageOptions.DontRequireReceiver);
        special.gem.SendMessage("OnTriggerEnter", pipe, SendMessageOptions.DontRequireReceiver);
        Assert.Equal("", game.scoreUI.text);
        Assert.True(gem.collider.enabled && gem.mesh.enabled && special.collider.enabled && special.mesh.enabled);
    }

    [Fact]
    public void LevelShowsTheSavedTotalAndItsButtonsLoadTheirScenes()
    {
        Assert.Equal("Total Score 7", Host.FlyingLevel("level2", total: 7).grandTotalUI.text);
        void Check(System.Action<GameManagerFunc> button, string scene)
        {
            var game = Host.FlyingLevel("level2");
            game.gameObject.SendMessage("PipeReward");
            button(game);
            Assert.Equal((scene, 0), (Application.loadedLevelName, PlayerPrefs.GetInt("MojoodaLunmber")));
        }
        Check(game => game.RefreshScene(), "level2");
        Check(game => game.OnBackButton(), "Menu_StartGame");
        Check(game => game.GoTolevel1(), "level1");
        Check(game => game.GoTolevel2(), "level2");
        // Application.OpenURL in this program prints OpenURL and the address, which is the output
        // expected from the news button.
        Assert.Equal("OpenURL https://example.org/news", Host.Output(Host.FlyingLevel("level2").NewsButtonAction));
    }

    [Theory]
    [InlineData("GameOverSceneAfterDelay", "GameOver")]
    [InlineData("GameOverLevel1bSceneAfterDelay", "GameOver1b")]
    [InlineData("GameOverLevel2SceneAfterDelay", "GameOver2")]
    public void CrashSavesTheBestThenLoadsGameOverLater(string crash, string scene)
    {
        var game = Host.FlyingLevel("level2", best: 1);
        game.gameObject.SendMessage("PipeReward");
        game.gameObject.SendMessage("GemReward");
        // The best of 1 is replaced by the score of 2 at once, before any frame runs.
        game.gameObject.SendMessage(crash);
        Assert.Equal(2, PlayerPrefs.GetInt("AwalLunmber"));
        // At 2.4 s the delayed load has not yet happened, and 0.1 s more passes it, so the delay
        // lies in between.
        Host.Run(2.4f);
        Assert.Equal("level2", Application.loadedLevelName);
        Host.Run(0.1f);
        Assert.Equal(scene, Application.loadedLevelName);
    }

    /// <summary>SubjectParent with SubjectMotion, the model with ModelTilt under it, and its exhaust.</summary>
    static (SubjectMotion motion, Transform model, GameObject exhaust) Flight(float gravity)
    {
        // Loading first destroys the previous test's objects, and the one frame at the end runs
        // their Start methods.
        Application.LoadLevel("level2");
        var motion = Host.Add<SubjectMotion>("SubjectParent");
        motion.gravity = gravity;
        motion.flapSpeed = 6f;
        var model = Host.Add<ModelTilt>("Model").transform;
        model.parent = motion.transform;
        var exhaust = Host.Add<Exhaustbug>("Exhaust PS");
        exhaust.transform.parent = model;
        Engine.Frame(0.02f);
        return (motion, model, exhaust.gameObject);
    }

    [Fact]
    public void ExhaustIsActiveOnceItsStartHasRun()
    {
        Assert.True(Flight(0f).exhaust.activeSelf);
    }

    [Fact]
    public void TapClimbsAndTiltsBackThenGravityFallsAndTiltsForward()
    {
        var (motion, model, exhaust) = Flight(20f);
        // With flapSpeed 6 and gravity 20 the climb speed is 6 − 20t and the height about 6t −
        // 10t². The speed turns down after 0.3 s, well before 0.54 s, and the height is below zero
        // after 0.6 s, well before 1.54 s.
        Engine.Press(KeyCode.Mouse0);
        Host.Run(0.04f);
        Assert.True(motion.transform.position.y > 0 && model.rotation.x < 0 && exhaust.activeSelf);
        Host.Run(0.5f);
        Assert.True(SubjectMotion.velocity.y < 0 && !exhaust.activeSelf);
        Host.Run(1f);
        Assert.True(motion.transform.position.y < 0 && model.rotation.x > 0);
    }

    [Fact]
    public void TiltStopsAtItsLimits()
    {
        var (_, model, _) = Flight(20f);
        Host.Run(2f);
        Assert.InRange(model.rotation.x, .05f, .06f);
        var climb = Flight(0f);
        Engine.Press(KeyCode.Mouse0);
        Host.Run(2f);
        Assert.InRange(climb.model.rotation.x, -.07f, -.025f);
    }

    [Fact]
    public void PauseButtonStopsTheFlightAndTheNextPressResumes()
    {
        var game = Host.FlyingLevel("level2");
        var subject = GameObject.Find("SubjectParent").transform;
        var model = Host.Add<ModelTilt>("Model").transform;
        new GameObject("Exhaust PS");
        subject.GetComponent<SubjectMotion>().gravity = 20f;
        Engine.Frame(0.02f);
        game.OnPauseButton();
        var (height, tilt) = (subject.position.y, model.rotation.x);
        // The tap comes while the game is paused and is ignored, so after 1 s neither height nor
        // tilt has moved.
        Engine.Press(KeyCode.Mouse0);
        Host.Run(1f);
        Assert.Equal((height, tilt), (subject.position.y, model.rotation.x));
        game.OnPauseButton();
        Host.Run(0.2f);
        Assert.True(subject.position.y < height && model.rotation.x > tilt);
    }
}
