/*
 * Sets its own game object active when Start runs.
 */
using UnityEngine;

public class Exhaustbug : MonoBehaviour {
  void Start() { this.gameObject.SetActive(true); } }
