using UnityEngine;

public class FinishExpHandler : MonoBehaviour {

	public IncreaseNumber increaseNumber;
	public tk2dClippedSprite fill;

	// Update is called once per frame
	void Update () {
		// At GetPercent 0.25 the left clip is 0.75, leaving a quarter shown.
		fill.clipBottomLeft = new Vector2(1.0f - increaseNumber.GetPercent(), 0.0f);
	}
}
