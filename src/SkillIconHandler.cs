/*
 * Drives one skill or spirit icon, showing its cost, the remaining cooldown, and a translucent
 * cover when the ability is unavailable. Each frame, once a cooldown handler is assigned,
 * UpdateCheckButtons compares the player's energy or spiritual energy with the cost and tints the
 * cost text white or red. Update then shows the cooldown number and cover while the cooldown is
 * above zero, and clears them at zero when the cost is affordable. SetAmount and SetCDHandler
 * configure the icon, and SetType picks which resource is checked.
 */
using System;
using Holoville.HOTween;
using UnityEngine;

public class SkillIconHandler : MonoBehaviour
{
	public enum Type
	{
		Skill,
		Spirit
	}
	private CooldownHandler _cdHandler;
	
	public tk2dTextMesh cdTextMesh;
	
	private Color _cdColor;
	
	private Color _cdTransColor;
	
	private bool _canUse;
	
	private PlayerController _playerController;
	
	public tk2dBaseSprite cooldownCover;
	
	public tk2dTextMesh energyTextMesh;
	
	public tk2dSprite icon;
	
	public tk2dTextMesh hotkeyTextMesh;
	
	private int _amount;
	
	private bool _hasStarted;
	
	public Type type;
	
	void Start()
	{
		// Guarded so that SetAmount, which may run before Unity's Start, can set up the colors and
		// player reference without a later Start redoing that work and resetting _canUse.
		if(!_hasStarted)
		{
			_canUse = true;
			_playerController = PlayerController.Instance;
			// The cover's alpha while blocked is 1.50 / 2.55, about 0.59. The other color is the
			// same tint, fully transparent.
			_cdColor = new Color(cooldownCover.color.r,cooldownCover.color.g,cooldownCover.color.b,1.50f/2.55f);
			_cdTransColor = new Color(cooldownCover.color.r,cooldownCover.color.g,cooldownCover.color.b,0f);
			_hasStarted = true;
		}
	}
	
	void Update()
	{
		if(_cdHandler != null)
		{
			UpdateCheckButtons();
			if(_cdHandler.Cooldown > 0)
			{
				_canUse = false;
				// Above 100 the cooldown is cut to a whole number. Below 100 the full float string
				// is shown as it is.
				if(_cdHandler.Cooldown > 100.00f)
				{
					SetCDTextMesh(((int)_cdHandler.Cooldown).ToString());
				}
				else
				{
					SetCDTextMesh(_cdHandler.Cooldown.ToString());
				}
				
				if(cooldownCover.color != _cdColor)
				{
					cooldownCover.color = _cdColor;
				}
			}
			else
			{
				SetCDTextMesh("");
				// UpdateCheckButtons has just set _canUse, so the cover is cleared only when the
				// cost is affordable; otherwise SetUseButton has left it shown.
				if(_canUse)
				{
					if(cooldownCover.color != _cdTransColor)
					{
						cooldownCover.color = _cdTransColor;
					}
				}
			}
		}
	}
	
	private void UpdateCheckButtons()
	{
		if (type == Type.Skill)
		{
			if(_playerController.Energy >= _amount)
			{
				SetUseButton(true);
			}
			else
			{
				SetUseButton(false);
			}
		}
		else
		{
			if(_playerController.SpiritualEnergy >= _amount)
			{
				SetUseButton(true);
			}
			else
			{
				SetUseButton(false);
			}
		}
	}
	
	private void SetUseButton(bool canUse)
	{
		// Returns early when the state is unchanged, so colors are set and committed only on
		// transitions.
		if(_canUse == canUse)
		{
			return;
		}
		else
		{
			_canUse = canUse;
			if(canUse)
			{
				energyTextMesh.color = Color.white;
				energyTextMesh.Commit();
				// Clears the cover only when no cooldown is running; during a cooldown, Update
				// keeps it shown.
				if(_cdHandler.Cooldown == 0)
				{
					cooldownCover.color = _cdTransColor;
				}
			}
			else
			{
				energyTextMesh.color = Color.red;
				energyTextMesh.Commit();
				cooldownCover.color = _cdColor;
			}
		}
	}
	
	public void SetAmount(int amount)
	{
		Start();
		_amount = amount;
		energyTextMesh.text = amount.ToString();
		energyTextMesh.Commit();
		UpdateCheckButtons();
	}
	
	public void SetType(Type type_)
	{
		type = type_;
	}
	
	private bool SetCDTextMesh(string text)
	{
		// Returns whether the text actually changed, and skips the commit when it did not.
		if(cdTextMesh.text != text)
		{
			cdTextMesh.text = text;
			cdTextMesh.Commit();
			return true;
		}
		else
		{
			return false;
		}
	}
	
	public void SetCDHandler(CooldownHandler cdHandler)
	{
		_cdHandler = cdHandler;
	}
	
	public CooldownHandler GetCDHandler()
	{
		return _cdHandler;
	}
}
