/*
 * Checks the scenery scripts frame by frame. Each test loads a scene and names the objects a
 * script finds. It then steps 0.02 s frames and reads back a rotation, an active flag, subtitle
 * text or a camera setting.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Cutscenes, subtitles, spinning pieces and the camera sliders.</summary>
public class SceneryTests
{
    [Fact]
    public void SpinTurnsAboutWorldUpAtItsSpeed()
    {
        Host.Load("level1");
        var spin = Host.Add<Rotation>("Gem");
        spin.rotationSpeed = 90f;
        spin.transform.rotation = Quaternion.Euler(30, 0, 0);
        Host.Run(1f);
        // 90 degrees a second for 50 frames is a quarter turn about world up, applied on the left
        // of the starting tilt. Components are compared within 1e-4 because fifty small steps add
        // float error.
        var expected = Quaternion.Euler(0, 90, 0) * Quaternion.Euler(30, 0, 0);
        Assert.Equal(new[] { expected.x, expected.y, expected.z, expected.w }, new[] { spin.transform.rotation.x, spin.transform.rotation.y, spin.transform.rotation.z, spin.transform.rotation.w }, (a, b) => System.Math.Abs(a - b) < 1e-4);
    }

    [Fact]
    public void CutsceneTurnsTheMainCameraOffThenOnAndGoes()
    {
        Host.Load("Intro");
        var camera = new GameObject("Main Camera");
        Host.Add<SelfDestruct>("Cutscene").delayB4Destruction = 1f;
        // The first frame switches Main Camera off. After delayB4Destruction of 1 s it is back on
        // and the cutscene object is gone.
        Engine.Frame(0.02f);
        Assert.False(camera.activeSelf);
        Host.Run(1f);
        Assert.True(camera.activeSelf);
        Assert.Null(GameObject.Find("Cutscene"));
    }

    [Fact]
    public void SubtitlesAppearAndClearInTurn()
    {
        Host.Load("Intro");
        var subtitles = Host.Add<Subtitles>("Subtitles");
        subtitles.subtitles = Host.Add<Text>("SubtitleText");
        subtitles.radioDelay = subtitles.capDelay = subtitles.blankDelay = subtitles.distDelay = subtitles.lostDelay = subtitles.replyDelay = 0.1f;
        var shown = new List<string>();
        // With every delay at 0.1 s, or 5 frames, 100 frames span 2 s, long enough for the whole
        // sequence. Only changes of text are recorded, so each line appears once.
        for (var i = 0; i < 100; i++)
        {
            Engine.Frame(0.02f);
            if (shown.Count == 0 || shown[^1] != subtitles.subtitles.text) shown.Add(subtitles.subtitles.text);
        }
        Assert.Equal(new[] { "", "Captain!", "", "We are receiving the distress signal from the Arctic", "", "We should look for the lost ship here", "", "Go ahead!", "" }, shown);
    }

    [Fact]
    public void CameraHeightSliderLiftsTheCameraAboveTheController()
    {
        Host.Load("Terrain");
        var camera = new GameObject("FirstPersonCharacter").transform;
        new GameObject("FPSController").transform.position = new Vector3(0, 2, 0);
        var slider = Host.Add<CameraSlider>("HeightSlider");
        Engine.Frame(0.02f);
        // The camera goes to the controller's height of 2 plus the slider's 5, giving 7. A later
        // value of 1 is expected to leave it at 7.
        slider.Slider_Changed(5f);
        Assert.Equal(7f, camera.position.y);
        slider.Slider_Changed(1f);
        Assert.Equal(7f, camera.position.y);
    }

    [Fact]
    public void EagleEyeSliderSetsTheFieldOfView()
    {
        Host.Load("Terrain");
        var camera = Host.Add<Camera>("FirstPersonCharacter");
        var slider = Host.Add<EagleEyeSlider>("EagleEyeSlider");
        Engine.Frame(0.02f);
        // The slider's value becomes the camera's field of view as it stands.
        slider.EagleEyeSlider_Changed(30f);
        Assert.Equal(30f, camera.fieldOfView);
    }
}
