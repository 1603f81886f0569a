/*
 * Sets the first-person camera's field of view directly to each new slider value, in degrees.
 */
using UnityEngine;
using UnityEngine.UI;

public class EagleEyeSlider : MonoBehaviour {
  GameObject cameraObj;

  void Start( ) {
    cameraObj = GameObject.Find( "FirstPersonCharacter" );
  }

  public void EagleEyeSlider_Changed(float newValue) {
    if ( GameObject.Find( "FirstPersonCharacter" ) != null ) {
      Camera cam = cameraObj.GetComponent<Camera>( );
      cam.fieldOfView = newValue;
    }
  }
}
