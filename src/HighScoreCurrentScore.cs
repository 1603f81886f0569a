using UnityEngine;
using UnityEngine.UI;

//Updates the High Score and Current Score on the GameOver screen
public class HighScoreCurrentScore : MonoBehaviour {

	int HighS;
	int CurrentS;
	public Text highScoreText;
	public Text CurrScoreText;
	
	// Use this for initialization
	void Start () {
		// Each label is optional. The values come from the keys GameManagerFunc saves before the
		// game-over scene loads, and a missing key reads as 0.
		if( highScoreText != null){
			//Find the Highest score
			if(PlayerPrefs.GetInt("AwalLunmber") != null)
			{
				HighS = PlayerPrefs.GetInt("AwalLunmber");
				highScoreText.text = "HighScore " + HighS;
			}
			else highScoreText.text = "HighScore 0";
		}
		if( CurrScoreText != null){
			//Find the current score
			if(PlayerPrefs.GetInt("MojoodaLunmber") != null)
			{
				CurrentS = PlayerPrefs.GetInt("MojoodaLunmber");
				CurrScoreText.text = "Current Score " + CurrentS;
			}
			else CurrScoreText.text = "Current Score  0";
		}
	}
}
