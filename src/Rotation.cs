/*
 * Spins its object about the world up axis at rotationSpeed degrees per second.
 */
using System;
using UnityEngine;
[Serializable]
public class Rotation : MonoBehaviour {

    public float rotationSpeed;

    void Update()
    {
        transform.Rotate(Vector3.up * rotationSpeed * Time.deltaTime , Space.World);
    }
}
