using UnityEngine;
using UnityEngine.UI;


public class ColorsOfLockedWorldsNLevels : MonoBehaviour {

	public Color lockedLevelsColor;
	
	//text for the lock
	public Text levelText;
	
	//the global level for this script
	public int globalLevelNumber;
	
	int levelsUnlocked;
	
	// Use this for initialization
	void Start () {
		//Get the number of levels upplocked
		levelsUnlocked = PlayerPrefs.GetInt("taraqi");
		
		//Change the colour of the level button if the globalLevelNumber is higher than the number of levels unlocked by the user
		if(globalLevelNumber > levelsUnlocked){
			levelText.color = lockedLevelsColor;
		}
	}
}
