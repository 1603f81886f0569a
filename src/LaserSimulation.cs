/// <summary>
/// Switches one laser between a solid, visible, sounding state and a passable, hidden, silent one.
/// Start finds the laser and its particles by name, gives laserAudio its clip and turns the laser
/// on. TurnOnLaser and TurnOffLaser, which are also reached by message, flip all four parts
/// together.
/// </summary>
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
        laserAudio.clip = laserClip;
        TurnOnLaser();
    }
    public void TurnOnLaser() {
        laserObj.GetComponent<UnityEngine.MeshRenderer>().enabled = true;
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
