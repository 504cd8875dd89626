/*
 * Displays the player's spiritual energy or energy as three digit sprites, refreshing them only
 * when the integer value differs from the last one shown.
 */
using System;
using UnityEngine;

public class EnergyTextForUI : MonoBehaviour
{
	public tk2dSprite firstdigit;

	public tk2dSprite secondigit;

	public tk2dSprite thirdigit;

	public Type type;

	private int _currentDigit;

	private PlayerController _player;

	private void Start()
	{
		this._player = PlayerController.Instance;
		// Starting at 0 means a player value of 0 draws nothing until it first changes, leaving
		// the sprites as they were set in the scene.
		this._currentDigit = 0;
	}

	private void Update()
	{
		if (this.type == Type.SE)
		{
			if (this._currentDigit != this._player.SpiritualEnergy)
			{
				this._currentDigit = this._player.SpiritualEnergy;
				this.UpdateNumber("SE_");
			}
		}
		else if (this._currentDigit != (int)this._player.Energy)
		{
			this._currentDigit = (int)this._player.Energy;
			this.UpdateNumber("E_");
		}
	}

	private void UpdateNumber(string additional)
	{
		// Pads to three characters, so 45 becomes "045" and gives the sprites prefix+0, prefix+4
		// and prefix+5.
		string text = this._currentDigit.ToString("000");
		firstdigit.SetSprite(additional + text.Substring(0, 1));
		secondigit.SetSprite(additional + text.Substring(1, 1));
		thirdigit.SetSprite(additional + text.Substring(2, 1));
	}

	public enum Type
	{
		SE,
		E
	}
}
