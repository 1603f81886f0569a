/*
 * Restarts the active scene by reloading it by name, after unregistering the virtual Horizontal
 * and Vertical axes so the reloaded controls can register those names again without clashing.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;
using System;
using UnityEngine.SceneManagement;

[Serializable]
public class RefreshButtonDornerio : MonoBehaviour {

	public void RefreshScene()
	{
        
        CrossPlatformInputManager.UnRegisterVirtualAxis("Horizontal");
		CrossPlatformInputManager.UnRegisterVirtualAxis("Vertical");

        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
	
	}
}
