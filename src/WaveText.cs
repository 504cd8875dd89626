/*
 * Displays wave numbers with digit sprites named "W_" plus a digit. In Story, two digits show the
 * current wave and the third and fourth digits show the final wave. In Survival, the dash is
 * hidden, the third and fourth digits are moved, and every digit sprite shows part of the number.
 * Extra sprites are created from digitPrefab when the number is longer than the list. Awake
 * applies the Survival layout and shows the saved wave.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class WaveText : MonoBehaviour
{
	public Transform waveTextTransform;
	public tk2dSprite firstdigit, seconddigit, thirddigit, fourthdigit;
	public GameObject dash, digitPrefab;
	private List<tk2dSprite> _extraDigits;
	
	public void Awake()
	{
		if(WingedSakuraDefence.Instance.ContentBeingPlayed == LevelSelectMenu.Content.Survival)
		{
			dash.gameObject.SetActive(false);  
			thirddigit.transform.localPosition = new Vector3 (240, 0, 0);
			thirddigit.renderer.sortingOrder = 2;
			fourthdigit.transform.localPosition = new Vector3 (285, 0, 0);
			fourthdigit.renderer.sortingOrder = 3;
			
			SetWave(PlayerController.Instance.Player.SurvivalCurrentWaveNumber);
		}
	}
	
	public void SetWave(int waveNumber)
	{
		if(WingedSakuraDefence.Instance.ContentBeingPlayed == LevelSelectMenu.Content.Story)
		{
			// "00" pads to two characters, so wave 7 becomes "07" and shows W_0 then W_7.
			firstdigit.SetSprite("W_" + waveNumber.ToString("00").Substring(0, 1));
			seconddigit.SetSprite("W_" + waveNumber.ToString("00").Substring(1, 1));
		}
		else
		{
			if(_extraDigits == null)
			{
				_extraDigits = new List<tk2dSprite>();
				_extraDigits.Add(firstdigit);
				_extraDigits.Add(seconddigit);
				_extraDigits.Add(thirddigit);
				_extraDigits.Add(fourthdigit);
			}
			
			// Example: wave 12345 has 5 characters against 4 sprites, so one digit sprite is
			// instantiated and added with the next sorting order.
			if(waveNumber.ToString().Length > _extraDigits.Count)
			{
				int digitsToCreate = waveNumber.ToString().Length - _extraDigits.Count;
				for(int i = 0; i < digitsToCreate; i++)
				{
					GameObject newDigit = Instantiate(digitPrefab, Vector3.zero, Quaternion.identity) as GameObject;
					Transform newDigitTransform = newDigit.transform;
					newDigitTransform.parent = waveTextTransform;
					newDigitTransform.localPosition = new Vector3(330, 0, 0);
					newDigit.renderer.sortingOrder = _extraDigits.Count;
					_extraDigits.Add(newDigit.GetComponent<tk2dSprite>());
				}
				
				// With six or more digits, the text is moved and the digits are respaced 45 apart,
				// shifted left by 18.25 per digit. For 6 digits the first sits at x = -109.5.
				if(waveNumber.ToString().Length > 5)
				{
					waveTextTransform.localPosition = new Vector3(1012, -76, 0);
					for(int i = 0; i < _extraDigits.Count; i++)
						_extraDigits[i].transform.localPosition = new Vector3(0 + (i * 45) - (waveNumber.ToString().Length * 18.25f), -90, 0);
				}
			}
			
			for(int i = 0; i < _extraDigits.Count; i++)
			{
				// "0000" pads to at least four characters, so wave 42 shows 0, 0, 4, 2 across the
				// four sprites.
				_extraDigits[i].SetSprite("W_" + waveNumber.ToString("0000").Substring(i, 1));
			}
		}
	}
	
	public void SetFinalWave(int waveNumber)
	{
		// Only Story uses the third and fourth digits for the final wave, as two digits.
		if(WingedSakuraDefence.Instance.ContentBeingPlayed == LevelSelectMenu.Content.Story)
		{
			thirddigit.SetSprite("W_" + waveNumber.ToString("00").Substring(0, 1));
			// Substring(1) takes everything after the first character, which for a two-digit value
			// is the second digit.
			fourthdigit.SetSprite("W_" + waveNumber.ToString("00").Substring(1));
		}
	}
}
