[System.Serializable]
public class GameManagerFunctions : UnityEngine.MonoBehaviour {
    public int coinCount;
    public string loadNextScene;
    public int globalLevelNumber;
    public string loadSceneOnEscapeKey;
    public void Start() => UnityEngine.Debug.Log("taraqi = " + UnityEngine.PlayerPrefs.GetInt("taraqi"));
    public void Update() {
        // On Android, Escape is the hardware back button.
        if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape)) UnityEngine.Application.LoadLevel(loadSceneOnEscapeKey);
    }
    public void CoinCollected() => coinCount++;
    public void CoinsTreasureCollected() => coinCount += 20;
    public void ReloadMazeScene() {
        // Same axis cleanup as LoadNextScene, done before reloading the current scene.
        UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager.UnRegisterVirtualAxis("Horizontal");
        UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager.UnRegisterVirtualAxis("Vertical");
        UnityEngine.Application.LoadLevel(UnityEngine.Application.loadedLevel);
    }
    public System.Collections.IEnumerator ReloadMazeSceneAfterDelay() {
        yield return new UnityEngine.WaitForSeconds(2.5f);
        UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager.UnRegisterVirtualAxis("Horizontal");
        UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager.UnRegisterVirtualAxis("Vertical");
        UnityEngine.Application.LoadLevel(UnityEngine.Application.loadedLevel);
    }
    public void LoadNextScene() {
        // Only ever raises the saved level number, never lowers it. A missing key reads as 0. With
        // 3 stored and globalLevelNumber 3, it becomes 4; with 5 stored and level 3, it stays 5.
        if (UnityEngine.PlayerPrefs.GetInt("taraqi") <= globalLevelNumber) UnityEngine.PlayerPrefs.SetInt("taraqi", globalLevelNumber + 1);
        // The axes are unregistered before the scene changes so the joystick in the next scene can
        // register the same axis names again.
        UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager.UnRegisterVirtualAxis("Horizontal");
        UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager.UnRegisterVirtualAxis("Vertical");
        UnityEngine.Application.LoadLevel(loadNextScene);
    }
}
[System.Serializable]
public class LaserSimulation : UnityEngine.MonoBehaviour {
    public float laserOnTime;
    public float laserOffTime;
    public UnityEngine.GameObject laserObj;
    public UnityEngine.GameObject laserParticles;
    public UnityEngine.AudioClip laserClip;
    public UnityEngine.AudioSource laserAudio;
    public void Start() {
        laserObj = UnityEngine.GameObject.Find("Laser");
        laserParticles = UnityEngine.GameObject.Find("LaserParticleSystem");
        TurnOnLaser();
        laserAudio.clip = laserClip;
    }
    public void TurnOnLaser() {
        laserObj.GetComponent<UnityEngine.MeshRenderer>().enabled = true;
        // When the laser is on, its collider is solid. When it is off, the collider is a trigger
        // so objects pass through.
        laserObj.GetComponent<UnityEngine.BoxCollider>().isTrigger = false;
        laserParticles.SetActive(true);
        laserAudio.Play();
    }
    public void TurnOffLaser() {
        laserObj.GetComponent<UnityEngine.MeshRenderer>().enabled = false;
        laserObj.GetComponent<UnityEngine.BoxCollider>().isTrigger = true;
        laserParticles.SetActive(false);
        laserAudio.Pause();
    }
}
[System.Serializable]
public class LaserSwitchAction : UnityEngine.MonoBehaviour {
    public float coolDownTime;
    public UnityEngine.GameObject laserSimulation;
    public void Start() => laserSimulation = UnityEngine.GameObject.Find("LaserSimulation");
    /// <summary>
    /// Each collision starts its own coroutine, so every hit turns the laser back on after its own
    /// cooldown.
    /// </summary>
    public System.Collections.IEnumerator OnCollisionEnter(UnityEngine.Collision collision) {
        laserSimulation.SendMessage("TurnOffLaser", UnityEngine.SendMessageOptions.DontRequireReceiver);
        yield return new UnityEngine.WaitForSeconds(coolDownTime);
        laserSimulation.SendMessage("TurnOnLaser", UnityEngine.SendMessageOptions.DontRequireReceiver);
    }
}
[System.Serializable]
public class MemoryMine : UnityEngine.MonoBehaviour {
    public UnityEngine.GameObject targetObject;
    public UnityEngine.GameObject mobileJoyStick;
    public UnityEngine.GameObject explode;
    public UnityEngine.AudioClip explodeSound;
    public UnityEngine.AudioSource audioSource;
    internal UnityEngine.GameObject gameManager;
    internal UnityEngine.BoxCollider trigger;
    public void Start() {
        targetObject = UnityEngine.GameObject.Find("MazeRunner");
        mobileJoyStick = UnityEngine.GameObject.Find("MobileSingleStickControl");
        trigger = GetComponent<UnityEngine.BoxCollider>();
        gameManager = UnityEngine.GameObject.Find("GameManager");
    }
    public System.Collections.IEnumerator OnCollisionEnter(UnityEngine.Collision collision) {
        if (collision.transform.tag == "MazeRunner Collider Tag") {
            UnityEngine.Handheld.Vibrate();
            UnityEngine.Object.Destroy(targetObject, 0f);
            UnityEngine.Object.Destroy(mobileJoyStick, 0f);
            // A trigger collider raises no collision events, so later contacts cannot start this
            // sequence again.
            trigger.isTrigger = true;
            // Destroy is deferred to the end of the frame, so targetObject's transform is still
            // readable here.
            UnityEngine.GameObject clone = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(explode, targetObject.transform.position, targetObject.transform.rotation);
            audioSource.clip = explodeSound;
            audioSource.Play();
            yield return new UnityEngine.WaitForSeconds(2.5f);
            // BroadcastMessage also reaches children of the GameManager object, and nothing fails
            // if none of them has ReloadMazeScene.
            gameManager.BroadcastMessage("ReloadMazeScene", UnityEngine.SendMessageOptions.DontRequireReceiver);
        }
    }
}
[System.Serializable]
public class MovingBtwPoints : UnityEngine.MonoBehaviour {
    public UnityEngine.Transform[] patrolPoints;
    public float speed;
    internal int currentPoint;
    public void Start() {
        transform.position = patrolPoints[0].position;
        transform.rotation = patrolPoints[0].rotation;
        currentPoint = 0;
    }
    public void Update() {
        // MoveTowards never overshoots, so the position lands exactly on the waypoint.
        if (transform.position == patrolPoints[currentPoint].position) {
            transform.rotation = patrolPoints[currentPoint].rotation;
            currentPoint++;
        }
        // The index wraps after the last waypoint, so the patrol loops. An empty array throws in
        // Start.
        if (currentPoint >= patrolPoints.Length) currentPoint = 0;
        transform.position = UnityEngine.Vector3.MoveTowards(transform.position, patrolPoints[currentPoint].position, speed * UnityEngine.Time.deltaTime);
    }
}
