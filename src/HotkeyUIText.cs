/*
 * Labels an icon with the current key binding for a skill or spirit slot, read from the game
 * options.
 */
using System;
using UnityEngine;

public class HotkeyUIText : MonoBehaviour
{
	private tk2dTextMesh _textMesh;
	
	private int _hotkeyNumber;
	public HKType hkType;

	
	private void Start()
	{
		_textMesh = (tk2dTextMesh)base.GetComponent(typeof(tk2dTextMesh));
		// The slot number comes from the first character of the object's name, so a name like
		// "3Icon" gives slot 3.
		_hotkeyNumber = Convert.ToInt32(base.name.Substring(0, 1));
		UpdateIconHotkeyTextMesh();
	}

	public void UpdateIconHotkeyTextMesh()
	{
		if (this.hkType == HKType.Skill)
		{
			_textMesh.text = WingedSakuraDefence.Instance.GameOptionsAndSettings.GetSkillHotkeyInString(_hotkeyNumber);
		}
		else
		{
			_textMesh.text = WingedSakuraDefence.Instance.GameOptionsAndSettings.GetSpiritHotkeyInString(_hotkeyNumber);
		}
		_textMesh.Commit();
	}

	public enum HKType
	{
		Skill,
		Spirit
	}
}
