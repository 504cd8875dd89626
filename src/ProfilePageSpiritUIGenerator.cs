using UnityEngine;

public class ProfilePageSpiritUIGenerator : SpiritButtonGenerator {

	// Use this for initialization
	void Start () {
		// Set before base.Start so the flag is already in place when the base setup runs.
		_vertical = true;
		base.Start ();
	}
}
