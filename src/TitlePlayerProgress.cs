/*
 * Empty Unity component whose Start and Update do nothing.
 */
using UnityEngine;

public class TitlePlayerProgress : MonoBehaviour {
  
  void Start () {
  }
  
  void Update () {
  }
}
