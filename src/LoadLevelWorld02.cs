/*
 * Runs a level-select screen for buttons B21 to B40, each loading its own configured scene. Start
 * copies the integer saved under "taraqi" into levelsUnlocked a single time, and every gated
 * handler compares against that copy, so the count stays fixed for the life of the scene. Update
 * returns to a configured scene when Escape is pressed. A locked button logs a debug message and
 * changes nothing else.
 */
using UnityEngine;
using System;

[Serializable]
public class LoadLevelWorld02 : MonoBehaviour {

	/// <summary>
	/// Inspector-set scene name loaded when Escape goes down.
	/// </summary>
	public string sceneOnEscapeKey;

	/// <summary>
	/// Scene names for B21 to B40, each read only by its matching handler.
	/// </summary>
	public string sceneOnB21;
	public string sceneOnB22;
	public string sceneOnB23;
	public string sceneOnB24;
	public string sceneOnB25;
	public string sceneOnB26;
	public string sceneOnB27;
	public string sceneOnB28;
	public string sceneOnB29;
	public string sceneOnB30;
	public string sceneOnB31;
	public string sceneOnB32;
	public string sceneOnB33;
	public string sceneOnB34;
	public string sceneOnB35;
	public string sceneOnB36;
	public string sceneOnB37;
	public string sceneOnB38;
	public string sceneOnB39;
	public string sceneOnB40;
	
	/// <summary>
	/// Progress count cached in Start; 0 when nothing has been saved under the key.
	/// </summary>
	internal int levelsUnlocked;

	public void Start () 
	{
		levelsUnlocked = PlayerPrefs.GetInt("taraqi");
	}
	
	public void Update ()	
	{
		// True only on the frame Escape is pressed, so one press starts one load.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel (sceneOnEscapeKey);
		}
	}

	/// <summary>
	/// B21 has no check, so it loads whatever the saved count is, including 0.
	/// </summary>
	public void B21ButtonAction () 
	{
		Application.LoadLevel (sceneOnB21);
	}


	public void B22ButtonAction () 
	{
		// Button Bn requires a count of at least n-1: with a saved count of 25, B22 through B26
		// open, and B27, which needs 26, only logs.
		if (levelsUnlocked >= 21) {
			Application.LoadLevel (sceneOnB22);
		} 
		else {
			Debug.Log("Level is not unlocked");
		}
	}

	public void B23ButtonAction () 
	{
		if (levelsUnlocked >= 22) {
			Application.LoadLevel (sceneOnB23);
		} 
		else {
			Debug.Log("Level is not unlocked");
		}
	}


	public void B24ButtonAction () 
	{
		if (levelsUnlocked >= 23) {
			Application.LoadLevel (sceneOnB24);
		} 
		else {
			Debug.Log("Level is not unlocked");
		}
	}
	
	public void B25ButtonAction () 
	{
		if (levelsUnlocked >= 24) {
			Application.LoadLevel (sceneOnB25);
		} 
		else {
			Debug.Log("Level is not unlocked");
		}
	}
	
	public void B26ButtonAction () 
	{
		if (levelsUnlocked >= 25) {
			Application.LoadLevel (sceneOnB26);
		} 
		else {
			Debug.Log("Level is not unlocked");
		}
	}
	
	public void B27ButtonAction () 
	{
		if (levelsUnlocked >= 26) {
			Application.LoadLevel (sceneOnB27);
		} 
		else {
			Debug.Log("Level is not unlocked");
		}
	}
	
	public void B28ButtonAction () 
	{
		if (levelsUnlocked >= 27) {
			Application.LoadLevel (sceneOnB28);
		} 
		else {
			Debug.Log("Level is not unlocked");
		}
	}
	
	public void B29ButtonAction () 
	{
		if (levelsUnlocked >= 28) {
			Application.LoadLevel (sceneOnB29);
		} 
		else {
			Debug.Log("Level is not unlocked");
		}
	}
	
	public void B30ButtonAction () 
	{
		if (levelsUnlocked >= 29) {
			Application.LoadLevel (sceneOnB30);
		} 
		else {
			Debug.Log("Level is not unlocked");
		}
	}

	
	public void B31ButtonAction () 
	{

		// Same pattern as its neighbours despite the different layout: B31 needs 30.
		if(levelsUnlocked >= 30)
		{
			Application.LoadLevel(sceneOnB31);
		}
		else
		{
			Debug.Log("Level is not unlocked");
		}
	}
	
	public void B32ButtonAction () 
	{
		if (levelsUnlocked >= 31) {
			Application.LoadLevel (sceneOnB32);
		} 
		else {
			Debug.Log("Level is not unlocked");
		}
	}
	
	public void B33ButtonAction () 
	{
		if (levelsUnlocked >= 32) {
			Application.LoadLevel (sceneOnB33);
		} 
		else {
			Debug.Log("Level is not unlocked");
		}
	}

	
	public void B34ButtonAction () 
	{
		if (levelsUnlocked >= 33) {
			Application.LoadLevel (sceneOnB34);
		} 
		else {
			Debug.Log("Level is not unlocked");
		}
	}
	
	public void B35ButtonAction () 
	{
		if (levelsUnlocked >= 34) {
			Application.LoadLevel (sceneOnB35);
		} 
		else {
			Debug.Log("Level is not unlocked");
		}
	}
	
	public void B36ButtonAction () 
	{
		if (levelsUnlocked >= 35) {
			Application.LoadLevel (sceneOnB36);
		} 
		else {
			Debug.Log("Level is not unlocked");
		}
	}
	
	public void B37ButtonAction () 
	{
		if (levelsUnlocked >= 36) {
			Application.LoadLevel (sceneOnB37);
		} 
		else {
			Debug.Log("Level is not unlocked");
		}
	}
	
	public void B38ButtonAction () 
	{
		if (levelsUnlocked >= 37) {
			Application.LoadLevel (sceneOnB38);
		} 
		else {
			Debug.Log("Level is not unlocked");
		}
	}
	
	public void B39ButtonAction () 
	{
		if (levelsUnlocked >= 38) {
			Application.LoadLevel (sceneOnB39);
		} 
		else {
			Debug.Log("Level is not unlocked");
		}
	}
	
	public void B40ButtonAction () 
	{
		if (levelsUnlocked >= 39) {
			// B40 needs 39, the highest threshold here, so every button opens once the count
			// reaches 39.
			Application.LoadLevel (sceneOnB40);
		} 
		else {
			Debug.Log("Level is not unlocked");
		}
	}
	
}
