using UnityEngine;
using System;
using UnityEngine.UI;

[Serializable]
public class LoadLevelCanvasFunctions : MonoBehaviour {

	public string sceneOnEscapeKey;
	public string sceneOnLevel1;
	public string sceneOnLevel2;
	public int milestoneGrandTotal;
	public GameObject popUpMsg;

	public void Start ()
	{
		// GameObject.Find sees only active objects, so PopUpMsg must start active; it stays hidden
		// until World 2 is refused.
		popUpMsg = GameObject.Find("PopUpMsg");
		popUpMsg.SetActive(false);
		
	}

	public void World01ButtonAction()
	{
		// The saved MojoodaLunmber is set to 0 on every use of this button, before the scene
		// loads.
		if(PlayerPrefs.GetInt("MojoodaLunmber") != null)
			PlayerPrefs.SetInt("MojoodaLunmber", 0); // Set the Player's Mojoda Lummber to Zero
		Application.LoadLevel (sceneOnLevel1);
	}

	public void World02ButtonAction()
	{
		if(PlayerPrefs.GetInt("MojoodaLunmber") != null)
			PlayerPrefs.SetInt("MojoodaLunmber", 0); // Set the Player's Mojoda Lummber to Zero
		// Opens once the twenty levels of World 1 are cleared (taraqi 20, what B21 would need), or
		// once AtolLunmber reaches milestoneGrandTotal; a missing key reads as 0.
		if(PlayerPrefs.GetInt("taraqi") >= 20 || PlayerPrefs.GetInt("AtolLunmber") >= milestoneGrandTotal)
			Application.LoadLevel (sceneOnLevel2);
		else
		{
			popUpMsg.SetActive(true);
			Debug.Log("World is not unlocked");
		}	
	}

	public void OnCloseButton()
	{
		popUpMsg.SetActive(false);
	}

}
