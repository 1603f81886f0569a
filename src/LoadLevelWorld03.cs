/*
 * Runs another level-select screen whose twenty buttons reuse the names B01 to B20 but test the
 * saved progress count against thresholds from 41 to 59. Start reads the integer under "taraqi"
 * into levelsUnlocked once, and the gated handlers compare against that cached value. Update loads
 * a configured scene when Escape is pressed. A button that fails its check only writes a debug
 * log, so the player stays on this screen.
 */
using UnityEngine;
using System;

[Serializable]
public class LoadLevelWorld03 : MonoBehaviour {

	/// <summary>
	/// Scene name from the Inspector, loaded on Escape.
	/// </summary>
	public string sceneOnEscapeKey;

	/// <summary>
	/// Scene names for this component's B01 to B20 handlers; they are separate fields from
	/// same-named ones on other screens and are set per component in the Inspector.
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
	
	internal int levelsUnlocked;

	public void Start () 
	{
		// Read only here; a count below 41, including the 0 returned for a missing key, leaves
		// every button except B01 locked.
		levelsUnlocked = PlayerPrefs.GetInt("taraqi");
	}
	
	public void Update ()	
	{
		// GetKeyDown fires once per press, not on every frame the key is held.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel (sceneOnEscapeKey);
		}
	}

	/// <summary>
	/// B01 loads with no check, whatever the saved count.
	/// </summary>
	public void B01ButtonAction () 
	{
		Application.LoadLevel (sceneOnB01);
	}


	public void B02ButtonAction () 
	{
		  // Button Bn requires levelsUnlocked of at least n+39; for example a count of 45 opens
		  // B02 through B06, while B07 needs 46 and stays locked.
		  if (levelsUnlocked >= 41) {
			Application.LoadLevel (sceneOnB02);
		} 
		else {
			Debug.Log("Level is not unlocked");
		}
	}

	public void B03ButtonAction () 
	{
		  if (levelsUnlocked >= 42) {
			Application.LoadLevel (sceneOnB03);
		} 
		else {
			Debug.Log("Level is not unlocked");
		}
	}


	public void B04ButtonAction () 
	{
		  if (levelsUnlocked >= 43) {
			Application.LoadLevel (sceneOnB04);
		} 
		else {
			Debug.Log("Level is not unlocked");
		}
	}
	
	public void B05ButtonAction () 
	{
		  if (levelsUnlocked >= 44) {
			Application.LoadLevel (sceneOnB05);
		} 
		else {
			Debug.Log("Level is not unlocked");
		}
	}
	
	public void B06ButtonAction () 
	{
		  if (levelsUnlocked >= 45) {
			Application.LoadLevel (sceneOnB06);
		} 
		else {
			Debug.Log("Level is not unlocked");
		}
	}
	
	public void B07ButtonAction () 
	{
		  if (levelsUnlocked >= 46) {
			Application.LoadLevel (sceneOnB07);
		} 
		else {
			Debug.Log("Level is not unlocked");
		}
	}
	
	public void B08ButtonAction () 
	{
		  if (levelsUnlocked >= 47) {
			Application.LoadLevel (sceneOnB08);
		} 
		else {
			Debug.Log("Level is not unlocked");
		}
	}
	
	public void B09ButtonAction () 
	{
		  if (levelsUnlocked >= 48) {
			Application.LoadLevel (sceneOnB09);
		} 
		else {
			Debug.Log("Level is not unlocked");
		}
	}
	
	public void B10ButtonAction () 
	{
		  if (levelsUnlocked >= 49) {
			Application.LoadLevel (sceneOnB10);
		} 
		else {
			Debug.Log("Level is not unlocked");
		}
	}
	
	
	public void B11ButtonAction () 
	{

		  // B11 follows the same rule, needing 50.
		  if(levelsUnlocked >= 50)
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
		  if (levelsUnlocked >= 51) {
			Application.LoadLevel (sceneOnB12);
		} 
		else {
			Debug.Log("Level is not unlocked");
		}
	}
	
	public void B13ButtonAction () 
	{
		  if (levelsUnlocked >= 52) {
			Application.LoadLevel (sceneOnB13);
		} 
		else {
			Debug.Log("Level is not unlocked");
		}
	}
	
	
	public void B14ButtonAction () 
	{
		  if (levelsUnlocked >= 53) {
			Application.LoadLevel (sceneOnB14);
		} 
		else {
			Debug.Log("Level is not unlocked");
		}
	}
	
	public void B15ButtonAction () 
	{
		  if (levelsUnlocked >= 54) {
			Application.LoadLevel (sceneOnB15);
		} 
		else {
			Debug.Log("Level is not unlocked");
		}
	}
	
	public void B16ButtonAction () 
	{
		  if (levelsUnlocked >= 55) {
			Application.LoadLevel (sceneOnB16);
		} 
		else {
			Debug.Log("Level is not unlocked");
		}
	}
	
	public void B17ButtonAction () 
	{
		  if (levelsUnlocked >= 56) {
			Application.LoadLevel (sceneOnB17);
		} 
		else {
			Debug.Log("Level is not unlocked");
		}
	}
	
	public void B18ButtonAction () 
	{
		  if (levelsUnlocked >= 57) {
			Application.LoadLevel (sceneOnB18);
		} 
		else {
			Debug.Log("Level is not unlocked");
		}
	}
	
	
	public void B19ButtonAction () 
	{
		  if (levelsUnlocked >= 58) {
			Application.LoadLevel (sceneOnB19);
		} 
		else {
			Debug.Log("Level is not unlocked");
		}
	}
	
	public void B20ButtonAction () 
	{
		  if (levelsUnlocked >= 59) {
			// B20 needs 59, the highest threshold in this class, so a count of 59 or more opens
			// every button.
			Application.LoadLevel (sceneOnB20);
		} 
		else {
			Debug.Log("Level is not unlocked");
		}
	}

}
