using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Keeps the run score in memory and saves it under "MojoodaLunmber", the running total under
/// "AtolLunmber" and the best under "AwalLunmber". Reaching a milestone in level1 sets "taraqi" to
/// 1.
/// </summary>
public class GameManagerFunc : MonoBehaviour {

	public string sceneOnBackButton;
	public string sceneOnGameOver;              //Load this scene after the bird get Hit or Death
	public string sceneOnGameOverLevel1b;              //Load this scene after the bird get Hit or Death
	public string sceneOnGameOverLevel2;              //Load this scene after the bird get Hit or Death
	public string onNewsButton;
	
	int currentScore = 0;
	int grandTotal = 0;
	int HighS;
	public int milestoneLevel2Score;
	public int milestoneGrandTotal;
	public string mainMenuName;          //assign a main menu scene to load when back to main menu button is pressed
	public Text scoreUI;                //assign the UI Text Object that will show the score value in the Score Label
	public Text grandTotalUI;
	public AudioSource pipePassAudioSource;
	public AudioClip pipePassClip;
	public AudioClip gemCollectClip;
	public AudioClip SpcGemCollectClip;
	public GameObject subject;          //this Gameobject is use when the game is paused by passing it a message as well as when the game is unpause, it is also use when the game is stop an input won't work but the user can still navigate the menu.  This GameObject is use to host a controller that controls the bird, pipes, ground when the menus are active
	public GameObject taraqiText;
	// Use this for initialization
	void Start () {
		// PlayerPrefs.GetInt returns 0 for a missing key, so the total starts at 0 on the first
		// run.
		grandTotal = PlayerPrefs.GetInt("AtolLunmber");
		
		if(GameObject.Find("GrandTotalScore") != null)
			grandTotalUI.text = "Total Score " + grandTotal;
		// Finds the subject
		subject = GameObject.Find("SubjectParent");
		
		// GameObject.Find skips inactive objects, so the reference is taken before hiding. The
		// field keeps it for showing later.
		if(GameObject.Find("TaraqiText") != null){
			taraqiText = GameObject.Find("TaraqiText");
			taraqiText.SetActive(false);
		}
		if(PlayerPrefs.GetInt("AwalLunmber") != null)
		{
			HighS = PlayerPrefs.GetInt("AwalLunmber");
		}
		else HighS = 0;
		currentScore = 0;
	}
	public IEnumerator GameOverSceneAfterDelay(){
		// The best score is saved before the delay so the game-over scene can read it.
		if(currentScore > HighS)
			PlayerPrefs.SetInt("AwalLunmber",currentScore);
		
		//wait for 2.5 sec
		yield return new WaitForSeconds(2.5f);
		Application.LoadLevel(sceneOnGameOver);
	}
	public IEnumerator GameOverLevel1bSceneAfterDelay(){
		if(currentScore > HighS)
			PlayerPrefs.SetInt("AwalLunmber",currentScore);
		//wait for 2.5 sec
		yield return new WaitForSeconds(2.5f);
		Application.LoadLevel(sceneOnGameOverLevel1b);
	}
	public IEnumerator GameOverLevel2SceneAfterDelay(){
		if(currentScore > HighS)
			PlayerPrefs.SetInt("AwalLunmber",currentScore);
		//wait for 2.5 sec
		yield return new WaitForSeconds(2.5f);
		Application.LoadLevel(sceneOnGameOverLevel2);
	}
	/// <summary>
	/// Clears the saved run score and then reloads the current scene.
	/// </summary>
	public void RefreshScene()
	{
		//on replay, Refresh the reward store that has been add from the previous play
		if(PlayerPrefs.GetInt("MojoodaLunmber") != null)
			PlayerPrefs.SetInt("MojoodaLunmber",0);
		
		Application.LoadLevel(Application.loadedLevel);
	}
	public IEnumerator PipeReward(){
			pipePassAudioSource.clip = pipePassClip;
			pipePassAudioSource.Play();
			currentScore ++;
			grandTotal ++;
			
			PlayerPrefs.SetInt("MojoodaLunmber",currentScore);
			scoreUI.text = string.Empty + currentScore;
			
			PlayerPrefs.SetInt("AtolLunmber",grandTotal);
			grandTotalUI.text = "Total Score " + grandTotal;
			
			// This fires only in scene "level1" and only while "taraqi" is below 1. After it is
			// set, the message never shows again. Example: milestoneGrandTotal 50 and total 49, so
			// the next point makes 50 and unlocks.
			if(grandTotal >= milestoneGrandTotal && Application.loadedLevelName == "level1" && PlayerPrefs.GetInt("taraqi") < 1 && PlayerPrefs.GetInt("taraqi") != null){
				PlayerPrefs.SetInt("taraqi",1);
				taraqiText.SetActive(true);
				// The coroutine pauses here, so the best-score check below runs 2.5 s later.
				yield return new WaitForSeconds(2.5f);
				taraqiText.SetActive(false);
			}
			
			// This second unlock path counts only a run that is also a new best and reaches
			// milestoneLevel2Score.
			if(currentScore > HighS){
				HighS = currentScore;
				PlayerPrefs.SetInt("AwalLunmber",currentScore);
				if(currentScore >= milestoneLevel2Score && Application.loadedLevelName == "level1" && PlayerPrefs.GetInt("taraqi") < 1 && PlayerPrefs.GetInt("taraqi") != null){
					PlayerPrefs.SetInt("taraqi",1);
					taraqiText.SetActive(true);
					yield return new WaitForSeconds(2.5f);
					taraqiText.SetActive(false);
				}
			}
	}
	/// <summary>
	/// Works the same as PipeReward, with the gem clip.
	/// </summary>
	public IEnumerator GemReward(){
		pipePassAudioSource.clip = gemCollectClip;
		pipePassAudioSource.Play();
		currentScore ++;
		grandTotal ++;
		
		PlayerPrefs.SetInt("MojoodaLunmber",currentScore);
		scoreUI.text = string.Empty + currentScore;
		
		PlayerPrefs.SetInt("AtolLunmber",grandTotal);
		grandTotalUI.text = "Total Score " + grandTotal;
		
		if(grandTotal >= milestoneGrandTotal && Application.loadedLevelName == "level1" && PlayerPrefs.GetInt("taraqi") < 1 && PlayerPrefs.GetInt("taraqi") != null){
			PlayerPrefs.SetInt("taraqi",1);
			taraqiText.SetActive(true);
			yield return new WaitForSeconds(2.5f);
			taraqiText.SetActive(false);
		}
			
		if(currentScore > HighS){
			HighS = currentScore;
			PlayerPrefs.SetInt("AwalLunmber",currentScore);
			if(currentScore >= milestoneLevel2Score && Application.loadedLevelName == "level1" && PlayerPrefs.GetInt("taraqi") < 1 && PlayerPrefs.GetInt("taraqi") != null){
				PlayerPrefs.SetInt("taraqi",1);
				taraqiText.SetActive(true);
				yield return new WaitForSeconds(2.5f);
				taraqiText.SetActive(false);
			}
		}
	}
	/// <summary>
	/// Worth 2 points. The milestone checks use &gt;= so a skipped value still counts: score 9
	/// becomes 11 and meets a milestone of 10.
	/// </summary>
	public IEnumerator SpecialGemReward(){
		pipePassAudioSource.clip = SpcGemCollectClip;
		pipePassAudioSource.Play();
		currentScore += 2;
		grandTotal += 2;
		
		PlayerPrefs.SetInt("MojoodaLunmber",currentScore);
		scoreUI.text = string.Empty + currentScore;
			
		PlayerPrefs.SetInt("AtolLunmber",grandTotal);
		grandTotalUI.text = "Total Score " + grandTotal;
		
		if(grandTotal >= milestoneGrandTotal && Application.loadedLevelName == "level1" && PlayerPrefs.GetInt("taraqi") < 1 && PlayerPrefs.GetInt("taraqi") != null){
			PlayerPrefs.SetInt("taraqi",1);
			taraqiText.SetActive(true);
			yield return new WaitForSeconds(2.5f);
			taraqiText.SetActive(false);
		}
		
		if(currentScore > HighS){
			HighS = currentScore;
			PlayerPrefs.SetInt("AwalLunmber",currentScore);
			if(currentScore >= milestoneLevel2Score && Application.loadedLevelName == "level1" && PlayerPrefs.GetInt("taraqi") < 1 && PlayerPrefs.GetInt("taraqi") != null){
				PlayerPrefs.SetInt("taraqi",1);
				taraqiText.SetActive(true);
				yield return new WaitForSeconds(2.5f);
				taraqiText.SetActive(false);
			}
		}
	}
	//this handless the back button pressed condition.  When it presses, it sends the game back to the main screen
	public void OnBackButton()
	{
		//on replay, Refresh the reward store that has been add from the previous play
		if(PlayerPrefs.GetInt("MojoodaLunmber") != null)
			PlayerPrefs.SetInt("MojoodaLunmber",0);
		Application.LoadLevel(mainMenuName);
	}
	//Loads level 1
	public void GoTolevel1()
	{
		//on replay, Refresh the reward store that has been add from the previous play
		if(PlayerPrefs.GetInt("MojoodaLunmber") != null)
			PlayerPrefs.SetInt("MojoodaLunmber",0);
		
		Application.LoadLevel("level1");
	}
	
	//Loads level 2
	public void GoTolevel2()
	{
		//on replay, Refresh the reward store that has been add from the previous play
		if(PlayerPrefs.GetInt("MojoodaLunmber") != null)
			PlayerPrefs.SetInt("MojoodaLunmber",0);
		
		Application.LoadLevel("level2");
	}
	//on pause button pressed condition
	//Send the pause message to all the subject (Ground, Bird, pipes)
	public void OnPauseButton()
	{
		// DontRequireReceiver avoids an error when nothing on the subject handles OnPause.
		subject.SendMessage("OnPause", SendMessageOptions.DontRequireReceiver);
	}
	
	public void NewsButtonAction(){
		Application.OpenURL (onNewsButton);
	}
}
