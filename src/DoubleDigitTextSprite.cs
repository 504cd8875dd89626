/*
 * Shows a two-digit number with a pair of digit sprites. Depending on type, it reads either the
 * field generator's health or the level manager's wave countdown each frame. Start looks up only
 * the source that the chosen type needs, and Update redraws the sprites only when the integer
 * value changes.
 */
using System;
using UnityEngine;

public class DoubleDigitTextSprite : MonoBehaviour
{	
	private int _currentNumber;

	private FieldGenerator _fieldGenerator;

	public tk2dSprite firstDigit;

	private LevelManager _levelManager;

	public tk2dSprite secondDigit;

	public Type type;

	private void Start()
	{
		if (this.type == Type.Health)
		{
			this._fieldGenerator = (FieldGenerator)GameObject.FindGameObjectWithTag("FieldGenerator").GetComponentInChildren(typeof(FieldGenerator));
		}
		else
		{
			this._levelManager = (LevelManager)GameObject.FindGameObjectWithTag("LevelManager").GetComponent(typeof(LevelManager));
		}
	}

	private void Update()
	{
		int num;
		if (this.type == Type.Health)
		{
			num = (int)this._fieldGenerator.GetHealth();
			if (this._currentNumber != num)
			{
				this._currentNumber = num;
				this.UpdateNumber();
			}
		}
		else if (this.type == Type.Seconds)
		{
			// On the last wave the countdown is shown as 00 instead of the timer value.
			if (this._levelManager.IsLastWave())
			{
				if (this._currentNumber != 0)
				{
					this._currentNumber = 0;
					this.UpdateNumber();
				}
			}
			else 
			{
				if(this._currentNumber != (int)this._levelManager.WaveTimer.Cooldown  && !this._levelManager.IsLastWave())
				{
					this._currentNumber = (int)this._levelManager.WaveTimer.Cooldown;
					this.UpdateNumber();
				}
			}
		}
	}

	private void UpdateNumber()
	{
		// Pads to two characters, so 7 becomes "07" and selects the sprites W_0 and W_7.
		this.firstDigit.SetSprite("W_" + this._currentNumber.ToString("00").Substring(0, 1));
		this.secondDigit.SetSprite("W_" + this._currentNumber.ToString("00").Substring(1));
	}

	public enum Type
	{
		Health,
		Seconds
	}
}
