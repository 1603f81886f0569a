/*
 * Lifts the first-person camera above the controller when a slider changes, using both objects
 * found by name in Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class CameraSlider : MonoBehaviour {
  GameObject cameraObj, fpsController ;

  void Start( ) {
    cameraObj = GameObject.Find( "FirstPersonCharacter" );
    fpsController = GameObject.Find( "FPSController" );
  }

  public void Slider_Changed(float newValue) {
    if ( GameObject.Find( "FPSController" ) != null ) {

    Vector3 pos = cameraObj.transform.position;

    // Only moves the camera when the value exceeds the controller's height; for example, y 1 and
    // value 2 gives camera y 3, otherwise its position is written back unchanged.
    if (fpsController.transform.position.y < newValue) {
      pos.y = fpsController.transform.position.y + newValue; }

    cameraObj.transform.position = pos;
    }
  }
}
