using UnityEngine;

public class SubjectMotion : MonoBehaviour
{
  public static bool pauseGame;
  public static Vector3 velocity;
  public float gravity;
  public float flapSpeed;

  void Start()
  {
    // The statics outlive a scene, so a reloaded level starts unpaused and at rest.
    pauseGame = false;
    velocity = Vector3.zero;
  }

  void Update()
  {
    if ( pauseGame == false) {

    // A tap sets the upward speed; gravity pulls it down every frame.
    if (Input.GetMouseButtonDown(0)){
      velocity.y = flapSpeed;
    }
    velocity.y -= gravity * Time.deltaTime;
    transform.position = transform.position + velocity * Time.deltaTime;
  }
  }

  // Sent by GameManagerFunc.OnPauseButton: one press pauses, the next resumes.
  void OnPause()
  {
    pauseGame = !pauseGame;
  }
}
