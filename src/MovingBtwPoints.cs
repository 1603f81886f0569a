/// <summary>
/// Patrols patrolPoints in order from the first, at speed units per second, taking each point's
/// rotation on arrival and wrapping after the last. Arrival is detected because MoveTowards lands
/// exactly on the target once it is within one step.
/// </summary>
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
        if (transform.position == patrolPoints[currentPoint].position) {
            transform.rotation = patrolPoints[currentPoint].rotation;
            currentPoint++;
        }
        if (currentPoint >= patrolPoints.Length) currentPoint = 0;
        transform.position = UnityEngine.Vector3.MoveTowards(transform.position, patrolPoints[currentPoint].position, speed * UnityEngine.Time.deltaTime);
    }
}
