/// <summary>
/// A mine that reacts only to a body tagged MazeRunner Collider Tag. It vibrates, removes the
/// runner and the joystick, spawns the explosion where the runner was and plays the blast, then 2.5
/// s later asks GameManager and its children to reload the maze. Start finds all three objects by
/// name, so they must be active then.
/// </summary>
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
            trigger.isTrigger = true;
            // Reading the runner's position right after Destroy works because Unity removes
            // objects only at the end of the frame.
            UnityEngine.Object.Instantiate(explode, targetObject.transform.position, targetObject.transform.rotation);
            audioSource.clip = explodeSound;
            audioSource.Play();
            yield return new UnityEngine.WaitForSeconds(2.5f);
            gameManager.BroadcastMessage("ReloadMazeScene", UnityEngine.SendMessageOptions.DontRequireReceiver);
        }
    }
}
