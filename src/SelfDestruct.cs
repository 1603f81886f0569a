/*
 * Starts as a coroutine that disables the object named Main Camera for delayB4Destruction seconds,
 * then re-enables it and destroys this object.
 */
using System;
using UnityEngine;
using System.Collections;
[Serializable]
public class SelfDestruct : MonoBehaviour {
    public float delayB4Destruction;
    public GameObject mainCam;

	// Use this for initialization
	public IEnumerator Start () {
	    mainCam = GameObject.Find("Main Camera");
        mainCam.SetActive(false);
        yield return new WaitForSeconds(delayB4Destruction);
        mainCam.SetActive(true);
        Destroy(gameObject);
	}
	
}
