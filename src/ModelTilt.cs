/*
 * Each physics step, tilts the model and toggles the exhaust object from the sign of
 * SubjectMotion's vertical velocity, skipping everything while paused.
 */
using UnityEngine;
using UnityEngine.UI;

public class ModelTilt : MonoBehaviour
{
  GameObject exhaustPS;

  void Start()
  {
    exhaustPS = GameObject.Find("Exhaust PS");
  }

  void FixedUpdate()
  {
    if ( SubjectMotion.pauseGame  == false) {

    if (SubjectMotion.velocity.y < 0){
      // rotation.x is a quaternion component, not degrees.
      if (transform.rotation.x < .05){
        transform.Rotate(Vector3.right * Time.deltaTime * 50);
      }
    }
    
    if (SubjectMotion.velocity.y > 0){
      if (transform.rotation.x > -.025){
        transform.Rotate(Vector3.left * Time.deltaTime * 250);
      }
    }
    
    // At exactly zero velocity the exhaust keeps its previous state.
    if (SubjectMotion.velocity.y < 0){
      exhaustPS.SetActive(false);
    }else if (SubjectMotion.velocity.y > 0){
      exhaustPS.SetActive(true);      
    }
  }
  }
}
