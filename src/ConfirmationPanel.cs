/*
 * Runs a confirmation panel: Yes unregisters the virtual Horizontal and Vertical input axes, then
 * loads the Menu_StartGame scene; No only hides the panel.
 */
using System;
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

[Serializable]
public class ConfirmationPanel : MonoBehaviour
{
    public void YesButtonAction()
    {
        CrossPlatformInputManager.UnRegisterVirtualAxis("Horizontal");
        CrossPlatformInputManager.UnRegisterVirtualAxis("Vertical");
        Application.LoadLevel("Menu_StartGame");
    }

    public void NoButtonAction()
    {
        gameObject.SetActive(false);
    }
}
