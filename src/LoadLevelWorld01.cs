/*
 * Drives a level-select screen whose twenty button handlers each load their own scene, gated on a
 * saved progress count. Start copies the integer stored under "taraqi" into levelsUnlocked once,
 * and every gated handler tests that copy. Progress saved while this scene is open isn't seen
 * until the scene loads again. Update watches for Escape to leave for a configured scene. A locked
 * button only writes a debug log and leaves the screen as it is.
 */
using UnityEngine;
using System;

[Serializable]
public class LoadLevelWorld01 : MonoBehaviour {

	/// <summary>
	/// Scene name set in the Inspector and passed unchanged to Application.LoadLevel when Escape is
	/// pressed.
	/// </summary>
	public string sceneOnEscapeKey;

	/// <summary>
	/// Scene names for buttons B01 to B20, each loaded only by the handler with the same number.
	/// </summary>
	public string sceneOnB01;
	public string sceneOnB02;
	public string sceneOnB03;
	public string sceneOnB04;
	public string sceneOnB05;
	public string sceneOnB06;
	public string sceneOnB07;
	public string sceneOnB08;
	public string sceneOnB09;
	public string sceneOnB10;
	public string sceneOnB11;
	public string sceneOnB12;
	public string sceneOnB13;
	public string sceneOnB14;
	public string sceneOnB15;
	public string sceneOnB16;
	public string sceneOnB17;
	public string sceneOnB18;
	public string sceneOnB19;
	public string sceneOnB20;
	
	/// <summary>
	/// Cached progress count; it stays 0 before Start runs and when nothing was ever saved, since
	/// GetInt falls back to 0 for a missing key.
	/// </summary>
	internal int levelsUnlocked;

	public void Start () 
	{
		levelsUnlocked = PlayerPrefs.GetInt("taraqi");
	}
	
	public void Update ()	
		{
		// GetKeyDown is true only on the frame the key goes down, so holding Escape starts a
		// single load.
		if (Input.GetKeyDown(KeyCode.Escape))
			{
				Application.LoadLevel (sceneOnEscapeKey);
			}
		}

	/// <summary>
	/// The first level has no gate, so it opens even with no saved progress.
	/// </summary>
	public void B01ButtonAction () 
	{
			Application.LoadLevel (sceneOnB01);
	}


	public void B02ButtonAction () 
	{
		// Button Bn needs levelsUnlocked of at least n-1; for example a count of 5 opens B02
		// through B06, while B07 needs 6 and stays locked.
		if (levelsUnlocked >= 1) {
			Application.LoadLevel (sceneOnB02);
		} 
		else {
			Debug.Log("Level is not unlocked");
		}
	}

	public void B03ButtonAction () 
	{
		if (levelsUnlocked >= 2) {
			Application.LoadLevel (sceneOnB03);
		} 
		else {
			Debug.Log("Level is not unlocked");
		}
	}


	public void B04ButtonAction () 
	{
		if (levelsUnlocked >= 3) {
			Application.LoadLevel (sceneOnB04);
		} 
		else {
			Debug.Log("Level is not unlocked");
		}
	}
	
	public void B05ButtonAction () 
	{
		if (levelsUnlocked >= 4) {
			Application.LoadLevel (sceneOnB05);
		} 
		else {
			Debug.Log("Level is not unlocked");
		}
	}
	
	public void B06ButtonAction () 
	{
		if (levelsUnlocked >= 5) {
			Application.LoadLevel (sceneOnB06);
		} 
		else {
			Debug.Log("Level is not unlocked");
		}
	}
	
	public void B07ButtonAction () 
	{
		if (levelsUnlocked >= 6) {
			Application.LoadLevel (sceneOnB07);
		} 
		else {
			Debug.Log("Level is not unlocked");
		}
	}
	
	public void B08ButtonAction () 
	{
		if (levelsUnlocked >= 7) {
			Application.LoadLevel (sceneOnB08);
		} 
		else {
			Debug.Log("Level is not unlocked");
		}
	}
	
	public void B09ButtonAction () 
	{
		if (levelsUnlocked >= 8) {
			Application.LoadLevel (sceneOnB09);
		} 
		else {
			Debug.Log("Level is not unlocked");
		}
	}
	
	public void B10ButtonAction () 
	{
		if (levelsUnlocked >= 9) {
			Application.LoadLevel (sceneOnB10);
		} 
		else {
			Debug.Log("Level is not unlocked");
		}
	}
	
	
	public void B11ButtonAction () 
	{

		if(levelsUnlocked >= 10)
		{
			Application.LoadLevel(sceneOnB11);
		}
		else
		{
			Debug.Log("Level is not unlocked");
		}
	}
	
	public void B12ButtonAction () 
	{
		if (levelsUnlocked >= 11) {
			Application.LoadLevel (sceneOnB12);
		} 
		else {
			Debug.Log("Level is not unlocked");
		}
	}
	
	public void B13ButtonAction () 
	{
		if (levelsUnlocked >= 12) {
			Application.LoadLevel (sceneOnB13);
		} 
		else {
			Debug.Log("Level is not unlocked");
		}
	}
	
	
	public void B14ButtonAction () 
	{
		if (levelsUnlocked >= 13) {
			Application.LoadLevel (sceneOnB14);
		} 
		else {
			Debug.Log("Level is not unlocked");
		}
	}
	
	public void B15ButtonAction () 
	{
		if (levelsUnlocked >= 14) {
			Application.LoadLevel (sceneOnB15);
		} 
		else {
			Debug.Log("Level is not unlocked");
		}
	}
	
	public void B16ButtonAction () 
	{
		if (levelsUnlocked >= 15) {
			Application.LoadLevel (sceneOnB16);
		} 
		else {
			Debug.Log("Level is not unlocked");
		}
	}
	
	public void B17ButtonAction () 
	{
		if (levelsUnlocked >= 16) {
			Application.LoadLevel (sceneOnB17);
		} 
		else {
			Debug.Log("Level is not unlocked");
		}
	}
	
	public void B18ButtonAction () 
	{
		if (levelsUnlocked >= 17) {
			Application.LoadLevel (sceneOnB18);
		} 
		else {
			Debug.Log("Level is not unlocked");
		}
	}
	
	
	public void B19ButtonAction () 
	{
		if (levelsUnlocked >= 18) {
			Application.LoadLevel (sceneOnB19);
		} 
		else {
			Debug.Log("Level is not unlocked");
		}
	}
	
	public void B20ButtonAction () 
	{
		// The last button needs 19, so any count of 19 or more opens every level on this screen.
		if (levelsUnlocked >= 19) {
			Application.LoadLevel (sceneOnB20);
		} 
		else {
			Debug.Log("Level is not unlocked");
		}
	}

}
