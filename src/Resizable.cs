/*
 * An empty MonoBehaviour whose Start and Update both do nothing.
 */
using UnityEngine;

public class Resizable : MonoBehaviour {
    void Start() {
        
    }

    void Update() {
        
    }
}
