using UnityEngine;
using UnityEngine.UI;

//Used for UserInterface
//This script is used on the game during play screen, it shows a yes no bow after a back to main menu button is pressed
public class BackToMenuButtonAction : MonoBehaviour {

	GameObject m_CanvasObject; 		//ConfirmationPanelObject
	
	/// <summary>
	/// The panel must still be active when this runs, because GameObject.Find skips inactive
	/// objects. The kept reference lets MenuButtonAction show it again.
	/// </summary>
	void Start () {
		//Search the whole scene to find the ConfirmationPanelObject GameObject
		m_CanvasObject = GameObject.Find("ConfirmationPanelObject");
		//Deactivate/Hide the ConfirmationPanelObject GameObject
		m_CanvasObject.SetActive (false);
	}
	
	//this method is called from the main menu script which is attach to all the BACK TO MENU button that the user see use to return to main menu from the play screen.  It uses the confirmationPanel GameObject which was reference eariler to show the confirmation dialog box.
	public void MenuButtonAction(){
		m_CanvasObject.SetActive (true);
	}
}
