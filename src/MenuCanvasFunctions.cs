/*
 * Handlers for main-menu buttons that are wired to UI buttons. Each one does one of four things:
 * resets PlayerPrefs progress keys, loads a scene named by an inspector string field, opens a
 * store page, or quits. PlayerPrefs values persist across scenes and sessions, so keys written
 * here are what later scenes read back.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
[Serializable]
public class MenuCanvasFunctions : MonoBehaviour
{
   /// <summary>
   /// Scene names set in the inspector; SceneManager.LoadScene can only load them if they are in
   /// the build settings.
   /// </summary>
   public string loadSceneOnNewGameButton;
   public string loadSceneOnLoadButton;
   public string loadSceneOnScoreBoardButton;
   public string loadSceneOnHelpButton;

	/// <summary>
	/// Writes MojoodaLunmber back to 0 before loading the new-game scene, so the run starts from
	/// that key's zero value.
	/// </summary>
	public void NewGameButtonAction()
	{
        if (!(PlayerPrefs.GetInt("MojoodaLunmber") == null))
        {
            PlayerPrefs.SetInt("MojoodaLunmber", 0);
        }
        if ((PlayerPrefs.GetInt("taraqi") == null))
        {
            PlayerPrefs.SetInt("taraqi", 0);
        }
        if ((PlayerPrefs.GetInt("AwalLunmber") == null))
        {
            PlayerPrefs.SetInt("AwalLunmber", 0);
        }
        if ((PlayerPrefs.GetInt("AtolLunmber") == null))
        {
            PlayerPrefs.SetInt("AtolLunmber", 0);
        }

        SceneManager.LoadScene(loadSceneOnNewGameButton);

	}

	/// <summary>
	/// Runs the same PlayerPrefs steps as NewGameButtonAction and differs only in which scene field
	/// it loads.
	/// </summary>
	public void LoadButtonAction()
	{
        if (!(PlayerPrefs.GetInt("MojoodaLunmber") == null))
        {
            PlayerPrefs.SetInt("MojoodaLunmber", 0);
        }
        if ((PlayerPrefs.GetInt("taraqi") == null))
        {
            PlayerPrefs.SetInt("taraqi", 0);
        }
        if ((PlayerPrefs.GetInt("AwalLunmber") == null))
        {
            PlayerPrefs.SetInt("AwalLunmber", 0);
        }
        if ((PlayerPrefs.GetInt("AtolLunmber") == null))
        {
            PlayerPrefs.SetInt("AtolLunmber", 0);
        }

        SceneManager.LoadScene(loadSceneOnLoadButton);
	}

	public void ScoreBoardButtonAction()
	{
        if ((PlayerPrefs.GetInt("AwalLunmber") == null))
        {
            PlayerPrefs.SetInt("AwalLunmber", 0);
        }
        SceneManager.LoadScene(loadSceneOnScoreBoardButton);
	}

	/// <summary>
	/// Zeroes all four progress keys and logs three of them; it loads no scene, so the menu stays
	/// open.
	/// </summary>
	public void ResetGameButtonAction()
	{
		if (!(PlayerPrefs.GetInt("taraqi") == null)) {
			PlayerPrefs.SetInt("taraqi",0);
			Debug.Log("taraqi = "+PlayerPrefs.GetInt("taraqi"));
		}

		if (!(PlayerPrefs.GetInt("AwalLunmber") == null )) {
			PlayerPrefs.SetInt("AwalLunmber",0);
			Debug.Log("AwalLunmber = "+PlayerPrefs.GetInt("AwalLunmber"));
		}

		if (!(PlayerPrefs.GetInt("AtolLunmber") == null)) {
			PlayerPrefs.SetInt("AtolLunmber",0);
			Debug.Log("AtolLunmber = "+PlayerPrefs.GetInt("AtolLunmber"));
		}

		if (!(PlayerPrefs.GetInt("MojoodaLunmber") == null)) {
			PlayerPrefs.SetInt("MojoodaLunmber",0);
		}
	}

	public void HelpButtonAction()
	{
        SceneManager.LoadScene(loadSceneOnHelpButton);

	}

	public void NewsButtonAction()
	{
		// Application.OpenURL hands the store page address to the operating system.
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.game");
	}

	
	public void QuitButtonAction()
	{
		// Application.Quit has no effect inside the editor.
		Application.Quit();
	}
}
