/*
 * On a trigger hit by a collider tagged Bird, sends GemReward to the object named GameManager,
 * then hides this gem's box collider and child mesh renderers for three seconds.
 */
using UnityEngine;
using System.Collections;

public class GemOnCollection : MonoBehaviour {

	GameObject gameManagerObj;
	public Component[] childrenMesh;
	
	void Start () {
		gameManagerObj = GameObject.Find("GameManager");
	}
	
	IEnumerator OnTriggerEnter(Collider collider){
		if( collider.transform.tag == "Bird"){
			gameManagerObj.SendMessage("GemReward", SendMessageOptions.DontRequireReceiver);
			BoxCollider BC = transform.gameObject.GetComponent<BoxCollider>();
			
			childrenMesh = transform.gameObject.GetComponentsInChildren<MeshRenderer>();
			
			// With the collider off, the same gem cannot reward again until it is re-enabled
			// below.
			BC.enabled = false;
			foreach(MeshRenderer C in childrenMesh){
				C.enabled = false;
			}
			
			yield return new WaitForSeconds(3);
			
			BC.enabled = true;
			foreach(MeshRenderer C in childrenMesh){
				C.enabled = true;
			}
		}
	}
}
