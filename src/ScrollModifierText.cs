/*
 * Shows the value of the sibling progress bar, multiplied by ten, with two decimals.
 */
using System;
using UnityEngine;

public class ScrollModifierText : MonoBehaviour
{
	private tk2dUIProgressBar _bar;
	private tk2dTextMesh _textMesh;

	private void Start()
	{
		_bar = (tk2dUIProgressBar)transform.parent.GetComponentInChildren(typeof(tk2dUIProgressBar));
		_textMesh = (tk2dTextMesh)base.GetComponent(typeof(tk2dTextMesh));
	}

	private void Update()
	{
		// Rounds to hundredths of the scaled value: a bar value of 0.4567 gives round(456.7) =
		// 457, and 457 / 100 gives 4.57.
		float num = Mathf.Round(this._bar.Value * 1000f) / 100f;
		if (!_textMesh.text.Equals(num.ToString("N2")))
		{
			_textMesh.text = num.ToString("N2");
			_textMesh.Commit();
		}
	}
}
