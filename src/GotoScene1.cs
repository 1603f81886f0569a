using UnityEngine;
using System.Collections;

//This script has a few purposes, but the main one is that when the Splash Screen is playing, the scene is set to be loaded to the Main Menu.

public class GotoScene1 : MonoBehaviour {

	public string loadScene;            //scene to load after splash screen is complete
	public float loadAfterSeconds;         //how long to wait before loading next scene after the splash screen finishes in seconds
	
	/// <summary>
	/// Loads loadScene after loadAfterSeconds. Loading a scene destroys this object, which ends the
	/// wait if skip was pressed first.
	/// </summary>
	IEnumerator Start () {
		yield return new WaitForSeconds(loadAfterSeconds);
		Application.LoadLevel(loadScene);
	}
	
	//If the user decides they do not want to watch the splash screen, they can press the skip button and it will automatically goto the next scene.
	public void OnSkipButton()
	{
		Application.LoadLevel(loadScene);
	}
}
