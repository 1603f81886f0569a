/*
 * A collectible that reacts when an object tagged Bird enters its trigger: it asks GameManager to
 * run SpecialGemReward, then hides its meshes and disables its box collider for three seconds
 * before reappearing.
 */
using System;
using UnityEngine;
using System.Collections;
[Serializable]
public class SpecialGemCollection : MonoBehaviour {

	internal GameObject gameManagerObj;
    public Component[] childrenMesh;

	// Use this for initialization
	public void Start ()
    {
	    // GameManager is looked up once here; later triggers reuse this reference.
	    gameManagerObj = GameObject.Find("GameManager");
    }

    IEnumerator OnTriggerEnter(Collider collider)
    {
        if (collider.transform.tag == "Bird")
        {
            // DontRequireReceiver means no error is raised if no script on GameManager has that
            // method.
            gameManagerObj.SendMessage("SpecialGemReward", SendMessageOptions.DontRequireReceiver);

            BoxCollider BC = gameObject.GetComponent<BoxCollider>();
            childrenMesh = gameObject.GetComponentsInChildren<MeshRenderer>();
            // With the collider off, the Bird cannot trigger another reward while the gem is
            // hidden.
            BC.enabled = false;
            for (int i=0; i < childrenMesh.Length; ++i)
            {
                ((MeshRenderer) childrenMesh[i]).enabled = false;
            }
            

            // OnTriggerEnter returning IEnumerator runs as a coroutine, so this wait does not
            // stall the frame.
            yield return new WaitForSeconds(3);
            BC.enabled = true;
            for (int i = 0; i < childrenMesh.Length; ++i)
            {
                ((MeshRenderer)childrenMesh[i]).enabled = true;
            }
         }
    }
}
