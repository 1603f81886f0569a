/*
 * Drives the maze scripts through Host: each test loads maze3 with PlayerPrefs wiped, builds only
 * the objects a script looks up, steps 0.02 s frames and checks the scene, PlayerPrefs, components
 * and input axes. Maze() is the shared setup. It registers both virtual axes before the manager's
 * first frame, so AxesFreed can later show that a script removed them. Reloaded shows a scene
 * reload by the GameManager having vanished. Mine() builds on Maze() for the two mine tests.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;
using Xunit;

/// <summary>The maze levels: their manager, refresh, lasers, mines and patrols.</summary>
public class MazeTests
{
    /// <summary>A maze scene with its joystick's axes registered and its GameManager.</summary>
    static GameManagerFunctions Maze(int taraqi = 0)
    {
        Host.Load("maze3");
        PlayerPrefs.SetInt("taraqi", taraqi);
        // Host.Load does not clear registered axes, so any pair left from an earlier test is
        // dropped before registering afresh.
        CrossPlatformInputManager.UnRegisterVirtualAxis("Horizontal");
        CrossPlatformInputManager.UnRegisterVirtualAxis("Vertical");
        CrossPlatformInputManager.RegisterVirtualAxis("Horizontal");
        CrossPlatformInputManager.RegisterVirtualAxis("Vertical");
        var manager = Host.Add<GameManagerFunctions>("GameManager");
        // The tests pair globalLevelNumber 3 with taraqi: LoadNextScene is expected to turn taraqi
        // 3 into 4 but leave 5 alone.
        manager.globalLevelNumber = 3;
        manager.loadNextScene = "maze4";
        manager.loadSceneOnEscapeKey = "WorldSelect";
        // Output captures whatever the first frame prints and drops it, so it cannot leak into a
        // later capture.
        Host.Output(() => Engine.Frame(0.02f));
        return manager;
    }

    static bool AxesFreed => !CrossPlatformInputManager.AxisExists("Horizontal") && !CrossPlatformInputManager.AxisExists("Vertical");

    /// <summary>The scene was loaded again: same name, and what it held is gone.</summary>
    static bool Reloaded => Application.loadedLevelName == "maze3" && GameObject.Find("GameManager") == null;

    [Fact]
    public void RefreshButtonFreesTheAxesAndReloadsTheMaze()
    {
        Maze();
        Host.Add<RefreshButtonDornerio>("RefreshButton").RefreshScene();
        Assert.True(AxesFreed && Reloaded);
    }

    [Fact]
    public void MazeManagerCountsCoinsAndMovesOn()
    {
        var manager = Maze(taraqi: 3);
        manager.CoinCollected();
        manager.CoinsTreasureCollected();
        // The two collection calls together are expected to leave coinCount at 21.
        Assert.Equal(21, manager.coinCount);
        manager.LoadNextScene();
        // With taraqi 3 at level 3, moving on stores 4, loads loadNextScene and frees both axes.
        Assert.Equal((4, "maze4", true), (PlayerPrefs.GetInt("taraqi"), Application.loadedLevelName, AxesFreed));

        Maze().ReloadMazeScene();
        Assert.True(AxesFreed && Reloaded);
        // SendMessage reaches the method by its name alone.
        Maze().gameObject.SendMessage("ReloadMazeSceneAfterDelay");
        // 2.4 s is 120 frames, just short of the delay. The next 0.1 s adds 5 frames, so the
        // reload is expected between 2.4 s and 2.5 s after the message.
        Host.Run(2.4f);
        Assert.False(Reloaded);
        Host.Run(0.1f);
        Assert.True(AxesFreed && Reloaded);
        Maze();
        // Escape takes effect during the next frame, which loads loadSceneOnEscapeKey and frees
        // the axes.
        Engine.Press(KeyCode.Escape);
        Engine.Frame(0.02f);
        Assert.Equal(("WorldSelect", true), (Application.loadedLevelName, AxesFreed));
    }

    [Fact]
    public void NextSceneNeverLowersTaraqi()
    {
        Maze(taraqi: 5).LoadNextScene();
        Assert.Equal(5, PlayerPrefs.GetInt("taraqi"));
    }

    [Fact]
    public void LaserSwitchTurnsTheLaserOffForItsCoolDown()
    {
        Host.Load("maze3");
        // Nothing links these laser parts to the switch but their names.
        var laser = new GameObject("Laser");
        var mesh = laser.AddComponent<MeshRenderer>();
        var collider = laser.AddComponent<BoxCollider>();
        var particles = new GameObject("LaserParticleSystem");
        var simulation = Host.Add<LaserSimulation>("LaserSimulation");
        simulation.laserAudio = simulation.gameObject.AddComponent<AudioSource>();
        simulation.laserClip = simulation.laserAudio.clip = new AudioClip();
        var laserSwitch = Host.Add<LaserSwitchAction>("LaserSwitch");
        laserSwitch.coolDownTime = 1f;
        Engine.Frame(0.02f);
        // After the first frame the laser is live: mesh shown, collider solid rather than a
        // trigger, particles on and audio playing.
        Assert.True(mesh.enabled && !collider.isTrigger && particles.activeSelf && simulation.laserAudio.isPlaying);
        // A hit from an object named MazeRunner switches every part off at once. Host.Run(1f) is
        // 50 frames, exactly coolDownTime, after which all four are expected back on.
        laserSwitch.gameObject.SendMessage("OnCollisionEnter", new Collision(Host.Add<BoxCollider>("MazeRunner").transform), SendMessageOptions.DontRequireReceiver);
        Assert.False(mesh.enabled || !collider.isTrigger || particles.activeSelf || simulation.laserAudio.isPlaying);
        Host.Run(1f);
        Assert.True(mesh.enabled && !collider.isTrigger && particles.activeSelf && simulation.laserAudio.isPlaying);
    }

    static (MemoryMine mine, GameObject runner) Mine()
    {
        Maze();
        var runner = new GameObject("MazeRunner");
        // The runner sits at (2, 0, 3) so the explosion's position can be matched to it.
        runner.transform.position = new Vector3(2, 0, 3);
        new GameObject("MobileSingleStickControl");
        var mine = Host.Add<MemoryMine>("Mine");
        mine.gameObject.AddComponent<BoxCollider>();
        mine.explode = new GameObject("Explosion");
        mine.audioSource = mine.gameObject.AddComponent<AudioSource>();
        mine.explodeSound = new AudioClip();
        Engine.Frame(0.02f);
        return (mine, runner);
    }

    [Fact]
    public void MineBlowsUpTheRunnerAndReloadsTheMaze()
    {
        var (mine, runner) = Mine();
        var body = Host.Add<BoxCollider>("RunnerCollider");
        body.tag = "MazeRunner Collider Tag";
        // Only the collider's tag matters. The hit prints Vibrate at once. On the next frame the
        // runner and the stick control are gone, the mine's collider has turned into a trigger and
        // its sound plays.
        Assert.Equal("Vibrate", Host.Output(() => mine.gameObject.SendMessage("OnCollisionEnter", new Collision(body.transform), SendMessageOptions.DontRequireReceiver)));
        Engine.Frame(0.02f);
        Assert.Null(GameObject.Find("MazeRunner"));
        Assert.Null(GameObject.Find("MobileSingleStickControl"));
        Assert.True(mine.GetComponent<BoxCollider>().isTrigger && mine.audioSource.isPlaying);
        // The explosion copy is placed at the object named MazeRunner, not at the collider that
        // hit.
        Assert.Equal(runner.transform.position, GameObject.Find("Explosion(Clone)").transform.position);
        // 2.5 s is 125 frames, enough for the delayed reload that frees the axes.
        Host.Run(2.5f);
        Assert.True(AxesFreed && Reloaded);
    }

    [Fact]
    public void MineIgnoresAnyOtherTag()
    {
        var (mine, _) = Mine();
        // A collider without the runner's tag prints nothing. 3 s later the runner and the mine's
        // solid collider are untouched.
        Assert.Equal("", Host.Output(() => mine.gameObject.SendMessage("OnCollisionEnter", new Collision(Host.Add<BoxCollider>("Wall").transform), SendMessageOptions.DontRequireReceiver)));
        Host.Run(3f);
        Assert.NotNull(GameObject.Find("MazeRunner"));
        Assert.False(mine.GetComponent<BoxCollider>().isTrigger);
    }

    [Fact]
    public void PatrolVisitsEachPointTakesItsRotationAndLoopsBack()
    {
        Host.Load("maze3");
        // Each point's yaw is 90x + 45z, giving 0, 90 and 135 degrees. At speed 1 the guard starts
        // on point 0, reaches point 1 after 1 s and is half way to point 2 at 1.5 s, holding point
        // 1's rotation.
        var points = new[] { new Vector3(0, 0, 0), new Vector3(1, 0, 0), new Vector3(1, 0, 1) };
        var patrol = Host.Add<MovingBtwPoints>("Guard");
        patrol.speed = 1f;
        patrol.patrolPoints = System.Array.ConvertAll(points, point =>
        {
            var transform = new GameObject("Point").transform;
            transform.position = point;
            transform.rotation = Quaternion.Euler(0, 90 * point.x + 45 * point.z, 0);
            return transform;
        });
        Host.Run(1.5f);
        Assert.Equal(new Vector3(1, 0, 0.5f), patrol.transform.position);
        Assert.Equal(patrol.patrolPoints[1].rotation, patrol.transform.rotation);
        // At 2 s the guard reaches point 2. It then heads back toward point 0 along the diagonal
        // of length √2, so by 2.5 s both x and z have dropped below 1.
        Host.Run(1f);
        Assert.Equal(patrol.patrolPoints[2].rotation, patrol.transform.rotation);
        Assert.True(patrol.transform.position.x < 1 && patrol.transform.position.z < 1);
    }
}
