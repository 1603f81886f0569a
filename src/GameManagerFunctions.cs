/// <summary>
/// Keeps a coin count, one per coin and twenty per treasure, and moves between scenes. Escape loads
/// loadSceneOnEscapeKey, the reload methods load the current scene again at once or 2.5 s later in
/// a coroutine, and LoadNextScene loads loadNextScene. Every scene change first unregisters the
/// Horizontal and Vertical virtual axes, since those outlive a scene and the next scene's joystick
/// would be refused when it registers the same names.
/// </summary>
[System.Serializable]
public class GameManagerFunctions : UnityEngine.MonoBehaviour {
    public int coinCount;
    public string loadNextScene;
    public int globalLevelNumber;
    public string loadSceneOnEscapeKey;
    /// <summary>
    /// Logs the saved taraqi value, which reads 0 while the key was never set.
    /// </summary>
    public void Start() => UnityEngine.Debug.Log("taraqi = " + UnityEngine.PlayerPrefs.GetInt("taraqi"));
    public void Update() {
        if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape)) {
            UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager.UnRegisterVirtualAxis("Horizontal");
            UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager.UnRegisterVirtualAxis("Vertical");
            UnityEngine.Application.LoadLevel(loadSceneOnEscapeKey);
        }
    }
    public void CoinCollected() => coinCount++;
    public void CoinsTreasureCollected() => coinCount += 20;
    public void ReloadMazeScene() {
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
        // This only ever raises the saved taraqi: with globalLevelNumber 2, a saved 1 becomes 3,
        // while a saved 5 stays 5.
        if (UnityEngine.PlayerPrefs.GetInt("taraqi") <= globalLevelNumber) UnityEngine.PlayerPrefs.SetInt("taraqi", globalLevelNumber + 1);
        UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager.UnRegisterVirtualAxis("Horizontal");
        UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager.UnRegisterVirtualAxis("Vertical");
        UnityEngine.Application.LoadLevel(loadNextScene);
    }
}
