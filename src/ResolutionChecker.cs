/*
 * Logs the current screen resolution's width and height once at startup; Update does nothing.
 */
using UnityEngine;

public class ResolutionChecker : MonoBehaviour {
    void Start() {
        print(Screen.currentResolution.width + " " + Screen.currentResolution.height);
    }

    void Update() {
        
    }
}
