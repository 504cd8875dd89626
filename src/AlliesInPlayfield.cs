/*
 * Declares a Unity MonoBehaviour component with one parameterless private method.
 */
using UnityEngine;

public class AlliesInPlayfield : MonoBehaviour {
	
	void RemoveQueue () {
	
	}
}
