/// <summary>
/// Any collision turns the object named LaserSimulation off by message, and the same coroutine
/// turns it on again coolDownTime seconds later; with no receiver the messages are dropped.
/// </summary>
[System.Serializable]
public class LaserSwitchAction : UnityEngine.MonoBehaviour {
    public float coolDownTime;
    public UnityEngine.GameObject laserSimulation;
    public void Start() => laserSimulation = UnityEngine.GameObject.Find("LaserSimulation");
    public System.Collections.IEnumerator OnCollisionEnter(UnityEngine.Collision collision) {
        laserSimulation.SendMessage("TurnOffLaser", UnityEngine.SendMessageOptions.DontRequireReceiver);
        yield return new UnityEngine.WaitForSeconds(coolDownTime);
        laserSimulation.SendMessage("TurnOnLaser", UnityEngine.SendMessageOptions.DontRequireReceiver);
    }
}
