using UnityEngine;

/// <summary>
/// Skills cache class that holds the Skill game objects.
/// </summary>
public class SkillObjectsCache : MonoBehaviour {
	/// <summary>
	/// The Mine game object.
	/// </summary>
	public GameObject mineGO;
	
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
