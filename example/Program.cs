// The host's part for the first flying level: it loads the scene, builds the objects that the
// scene would hold with the fields the Inspector would set, then runs frames of 0.02 s in which
// the player taps, the bird meets a gem and pipes, pauses twice and crashes.
using System;
using UnityEngine;
using UnityEngine.UI;

// Every object is built by hand after the load, because loading destroys whatever the scene
// already holds, and it is tied to the scripts only through public fields and object names.
// Contacts, pipes, pauses and the crash are injected between Engine.Frame calls with SendMessage
// or a direct call rather than by physics. The loop stops only when the game itself changes the
// scene.
Application.LoadLevel("level1");
var manager = new GameObject("GameManager");
var game = manager.AddComponent<GameManagerFunc>();
game.scoreUI = new GameObject("Score").AddComponent<Text>();
game.grandTotalUI = new GameObject("GrandTotalScore").AddComponent<Text>();
new GameObject("TaraqiText");
game.pipePassAudioSource = manager.AddComponent<AudioSource>();
game.pipePassClip = new AudioClip();
game.gemCollectClip = new AudioClip();
game.SpcGemCollectClip = new AudioClip();
game.milestoneGrandTotal = 50;
game.milestoneLevel2Score = 10;
game.sceneOnGameOver = "GameOver";

var subject = new GameObject("SubjectParent");
var motion = subject.AddComponent<SubjectMotion>();
motion.gravity = 20f;
motion.flapSpeed = 6f;
subject.transform.position = new Vector3(0, 5, 0);
var model = new GameObject("Model");
model.transform.parent = subject.transform;
model.AddComponent<ModelTilt>();
var exhaust = new GameObject("Exhaust PS");
exhaust.transform.parent = model.transform;
exhaust.AddComponent<Exhaustbug>();
var bird = new GameObject("BirdCollider") { tag = "Bird" };
bird.transform.parent = model.transform;
var birdCollider = bird.AddComponent<BoxCollider>();

var gem = new GameObject("Gem");
gem.AddComponent<GemOnCollection>();
gem.AddComponent<BoxCollider>();
var gemMesh = new GameObject("GemMesh");
gemMesh.transform.parent = gem.transform;
gemMesh.AddComponent<MeshRenderer>();

for (var frame = 1; Application.loadedLevelName == "level1"; frame++)
{
    var step = "";
    // Taps fall on frames 1, 31, 61 and so on up to 181, and each is pressed before its frame so
    // that frame's Update sees it. With flapSpeed 6 and gravity 20 the speed runs 5.6, 5.2 and on
    // down to −6.0 over 30 frames, so each cycle ends about 0.12 lower.
    if (frame % 30 == 1 && frame < 200) { Engine.Press(KeyCode.Mouse0); step = "tap"; }
    Engine.Frame(0.02f);
    switch (frame)
    {
        case 40: gem.SendMessage("OnTriggerEnter", birdCollider, SendMessageOptions.DontRequireReceiver); step = "gem"; break;
        case 70: case 100: case 130: manager.SendMessage("PipeReward"); step = "pipe"; break;
        // Frame 145 pauses and frame 175 resumes, so the tap on frame 151 is lost, because
        // SubjectMotion skips input while paused.
        case 145: case 175: game.OnPauseButton(); step = "pause button"; break;
        case 200: manager.SendMessage("GameOverSceneAfterDelay"); step = "crash"; break;
    }
    if (step != "" || frame % 10 == 0)
        Console.WriteLine($"{frame * 0.02f,5:0.00}s {step,-12} score {game.scoreUI.text,-3} {game.grandTotalUI.text,-15} height {subject.transform.position.y,6:0.00} " +
            $"tilt {model.transform.rotation.x,6:0.000} exhaust {(exhaust.activeSelf ? "on " : "off")} {(SubjectMotion.pauseGame ? "paused" : "flying")} scene {Application.loadedLevelName}");
}

// This is built after the loop, once the game-over scene is loaded, so that load does not destroy
// it; the one frame that follows runs its Start.
var screen = new GameObject("GameOverCanvas").AddComponent<HighScoreCurrentScore>();
screen.highScoreText = new GameObject("HighScore").AddComponent<Text>();
screen.CurrScoreText = new GameObject("CurrentScore").AddComponent<Text>();
Engine.Frame(0.02f);
Console.WriteLine($"scene {Application.loadedLevelName}: {screen.highScoreText.text}, {screen.CurrScoreText.text}");
