/*
 * Labels an icon with the key bound to a skill slot, read from the game options.
 */
using System;
using UnityEngine;

public class HotkeyUITextSkill : MonoBehaviour
{
	private tk2dTextMesh _textMesh;

	
	private int _hotkeyNumber;

	private void Start()
	{
		_textMesh = (tk2dTextMesh)base.GetComponent(typeof(tk2dTextMesh));
		// The slot number is the leading digit of the object's name.
		_hotkeyNumber = Convert.ToInt32(base.name.Substring(0, 1));
		UpdateIconHotkeyTextMesh();
	}

	public void UpdateIconHotkeyTextMesh()
	{
		_textMesh.text = WingedSakuraDefence.Instance.GameOptionsAndSettings.GetSkillHotkeyInString(_hotkeyNumber);
		_textMesh.Commit();
	}
}
