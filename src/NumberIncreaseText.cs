/*
 * Counts a displayed number up by one per frame in a coroutine until it equals finalNumber. Update
 * rewrites the text mesh whenever the number's string differs from the shown text.
 */
using System.Collections;
using UnityEngine;
using Holoville.HOTween;

public class NumberIncreaseText : MonoBehaviour
{
	public int number;
	private int finalNumber = 90;

	private tk2dTextMesh _textMesh;
	
	private Tweener _tweener;

	private void Start()
	{
		if (this._textMesh == null)
		{
			this._textMesh = (tk2dTextMesh)base.GetComponent(typeof(tk2dTextMesh));
		}
		this.StartCoroutine(this.EXP());
	}



	private void Update()
	{
		if (!this.number.ToString().Equals(this._textMesh.text))
		{
			this._textMesh.text = this.number.ToString();
			this._textMesh.Commit();
		}
	}

	private IEnumerator EXP()
	{
		while (this.number != this.finalNumber)
		{
			if (this.finalNumber <= 1000)
			{
				this.number++;
			}
			yield return null;
		}
	}
}
