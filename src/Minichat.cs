/*
 * Shows and hides three small chat panels and one large tooltip by scaling their transforms with
 * reusable HOTween tweeners. Playing a tweener forward grows its panel to unit scale, and playing
 * it backwards returns the panel to the scale it had when Start built the tween. Callers set text
 * through SetMiniChat, ControlAlly, SetLargeTooltip or AnalyzeEnemy, and show or hide panels with
 * TweenForward and TweenBackwards. Several entry points call Start first, so the tweeners and
 * start positions exist even before Unity runs Start. Update handles close requests and the short
 * delay before hover tooltips close.
 */
using UnityEngine;
using System;
using Holoville.HOTween;
using Holoville.HOTween.Core;

public class Minichat : MonoBehaviour 
{
	private const float TWEEN_DURATION = 0.25f;
	
	public Transform minichat1;
	public Transform minichat2;
	public Transform minichat3;
	public Transform tooltipLargeTransform;
	
	public tk2dSprite minichat1NameSprite;
	public tk2dSprite minichat2NameSprite;
	public tk2dSprite minichat3NameSprite;
	
	public tk2dTextMesh minichat1TM;
	public tk2dTextMesh minichat2TM;
	public tk2dTextMesh minichat3TM;
	public tk2dTextMesh tooltipLargeTM;
		
	/// <summary>
	/// Built paused with AutoKill off, so each tweener can be played forward and backwards any
	/// number of times.
	/// </summary>
	private Tweener _minichat1Tweener;
	private Tweener _minichat2Tweener;
	private Tweener _minichat3Tweener;
	private Tweener _tooltipLargeTweener;
	
	private bool _hasStarted = false;
	private bool _wasHovered = false;
	private bool _wasLargeToolTip = false;
	/// <summary>
	/// Set by SetNeedToClose and handled once by the next Update, which then clears it.
	/// </summary>
	private bool _needToClose = false;
	private bool _startCounter = false;
	private bool _startLargeCounter = false;
	private bool _isNameSpriteTooltip = false;
	
	private bool _mindyMinzyChatBusy = false;
	private bool _miniChat1IsActive = false; // Used to know if minichat is still active when coming back from pause menu
	private bool _miniChat2IsActive = false; // Used to know if minichat is still active when coming back from pause menu
	private bool _miniChat3IsActive = false; // Used to know if minichat is still active when coming back from pause menu
	
	/// <summary>
	/// Holds the last text given to chats 1 and 2, so Update can rewrite it when a close request
	/// finds that chat still active.
	/// </summary>
	private string _chat1String;
	private string _chat2String;
	
	/// <summary>
	/// Captured once in Start, before any y adjustment, so each later repositioning adds
	/// _yAdjustment to the original and never adds it twice.
	/// </summary>
	private Vector3 _minichat1StartPos;
	private Vector3 _minichat2StartPos;
	private float _yAdjustment = 0f;
	
	private CooldownHandler _tweenOutDelay;
	private CooldownHandler _tweenLargeOutDelay;
	
	#region MEMBER PROPERTIES
	public bool MiniChat1IsActive {
		get {
			return _miniChat1IsActive;
		}
	}
	
	public bool MiniChat2IsActive {
		get {
			return _miniChat2IsActive;
		}
	}
	
	public bool MiniChat3IsActive {
		get {
			return _miniChat3IsActive;
		}
	}
	
	public bool MindyMinzyChatBusy
	{
		get
		{
			return _mindyMinzyChatBusy;
		}
	}
	#endregion
	
	#region UNITY CALLS
	public void Start()
	{
		// The guard makes repeated calls from public methods harmless after the first run.
		if (!_hasStarted) 
		{
			_tweenOutDelay = new CooldownHandler ("TweenOutDelay", 0.1f, 0.1f);
			_tweenLargeOutDelay = new CooldownHandler ("TweenLargeOutDelay", 0.1f, 0.1f);
			// Each tween runs from the transform's current localScale to (1,1,1) and stays paused
			// until PlayForward.
			_minichat1Tweener = HOTween.To(minichat1, TWEEN_DURATION, new TweenParms().Prop("localScale", new Vector3(1, 1, 1)).Pause(true).AutoKill(false));
			_minichat2Tweener = HOTween.To(minichat2, TWEEN_DURATION, new TweenParms().Prop("localScale", new Vector3(1, 1, 1)).Pause(true).AutoKill(false));
			_minichat3Tweener = HOTween.To(minichat3, TWEEN_DURATION, new TweenParms().Prop("localScale", new Vector3(1, 1, 1)).Pause(true).AutoKill(false));
			_tooltipLargeTweener = HOTween.To(tooltipLargeTransform, TWEEN_DURATION, new TweenParms().Prop("localScale", new Vector3(1, 1, 1)).Pause(true).AutoKill(false));
			
			_minichat1StartPos = minichat1.position;
			_minichat2StartPos = minichat2.position;
			
			// Runs after the start positions are stored, because the adjustment is applied to
			// those stored values.
			SixteenTenAspectRatioCheck();
			
			_hasStarted = true;
		}
		
	}
	
	// Need this because 16:10 resolution viewing area height is different than other resolutions...
	public void SixteenTenAspectRatioCheck()
	{
		// A 16:10 override (denominator 10) raises chats 1 and 2 by 120 units. Any other ratio
		// uses 0, and chat 3 and the large tooltip are never adjusted.
		if (tk2dCamera.Instance.CurrentResolutionOverride.aspectRatioDenominator == 10)
			_yAdjustment = 120;
		else
			_yAdjustment = 0;
		
		minichat1.position = new Vector3(_minichat1StartPos.x, _minichat1StartPos.y + _yAdjustment, _minichat1StartPos.z);
		minichat2.position = new Vector3(_minichat2StartPos.x, _minichat2StartPos.y + _yAdjustment, _minichat2StartPos.z);
	}
	
	public void Update()
	{
		if (_needToClose)
		{
			// If the chat is active, the level has begun and the game is not paused, the chat
			// keeps showing. Rewriting its text restores the name sprite, which ControlAlly may
			// have changed. Otherwise the chat is hidden.
			if (_miniChat1IsActive && PlayerController.Instance.BeginLevel && !WingedSakuraDefence.Instance.IsPaused)
			{
				SetMiniChat(_chat1String, 1);
				_minichat1Tweener.PlayForward();
			}
			else
			
				_minichat1Tweener.PlayBackwards();
			
			if (_miniChat2IsActive && PlayerController.Instance.BeginLevel && !WingedSakuraDefence.Instance.IsPaused)
			{
				SetMiniChat(_chat2String, 2);
				_minichat2Tweener.PlayForward();
			}
			else
				
				_minichat2Tweener.PlayBackwards();
			
			// The large tooltip is hidden on every close request, whatever the chat states are.
			_tooltipLargeTweener.PlayBackwards();
			
			_needToClose = false;
		}
		
		// While the counter runs, the cooldown ticks each frame until it is ready. Then both hover
		// panels hide and the cooldown resets to its maximum, so the next hover waits the full
		// delay.
		if (_wasHovered && _startCounter)
		{
			if (_tweenOutDelay.IsReady())
			{
				_minichat1Tweener.PlayBackwards();
				_minichat2Tweener.PlayBackwards();
				
				_wasHovered = false;
				
				_tweenOutDelay.SetCDToMax();
			}
			else
			{
				_tweenOutDelay.UpdateCDWhilePaused();
			}
		}
		
		if(_wasLargeToolTip && _startLargeCounter)
		{
			if (_tweenLargeOutDelay.IsReady())
			{
				_tooltipLargeTweener.PlayBackwards();
				_wasLargeToolTip = false;
				
				_tweenLargeOutDelay.SetCDToMax();
			}
			else
			{
				_tweenLargeOutDelay.UpdateCDWhilePaused();
			}
		}
	}
#endregion
	
#region MINI CHAT CONTROLLERS	
	// Chat messages
	public void SetMiniChat(string msg, int chatNumber)
	{
		// Any number other than 1 or 2 writes to chat 3, which gets no name sprite and is not
		// remembered for Update.
		if (chatNumber == 1)
		{
			_chat1String = msg;
			minichat1TM.text = msg;
			minichat1TM.Commit();
			
			minichat1NameSprite.SetSprite("mindy_name");
		}
		else if (chatNumber == 2)
		{
			_chat2String = msg;
			minichat2TM.text = msg;
			minichat2TM.Commit();
			
			minichat2NameSprite.SetSprite("minzy_name");
		}
		else
		{
			minichat3TM.text = msg;
			minichat3TM.Commit();
		}
	}
	
	public void SetLargeTooltip(Vector3 pos, string msg)
	{
		Start();
		
		tooltipLargeTransform.position = pos;
		tooltipLargeTM.text = msg;
		tooltipLargeTM.Commit();
		
		_tooltipLargeTweener.PlayForward();
		_wasLargeToolTip = true;
	}
	
	// Mini ally window
	public void ControlAlly(string msg)
	{
		Start();
		
		//MiniAlly tooltip has 3 lines - first tk2d text mesh handles 2 lines and the second one handles 1 line
		minichat1NameSprite.SetSprite("tooltip_name");
		minichat2NameSprite.SetSprite("tooltip_name");
		
		// The first line gets a newline and the second is appended to mesh 1. The third line gets
		// a newline in mesh 2, and further lines go to mesh 2 with no separator. For example,
		// "a\nb\nc" gives mesh 1 "a\nb" and mesh 2 "c\n".
		string[] split = System.Text.RegularExpressions.Regex.Split(msg, "\n");
		
		minichat1TM.text = string.Empty;
		minichat2TM.text = string.Empty;
		
		for (int index = 0; index < split.Length; index++)
		{
			if (index == 0)
			{
				minichat1TM.text += split[index] + "\n";
			}
			else if (index == 1)
			{
				minichat1TM.text += split[index] + string.Empty;
			}
			else if (index == 2)
			{
				minichat2TM.text += split[index] + "\n";
			}
			else
			{
				minichat2TM.text += split[index];
			}
		}
		
		minichat1TM.Commit();
		minichat2TM.Commit();
		
		_minichat1Tweener.PlayForward();
		_minichat2Tweener.PlayForward();
		// Marks the hover so Update can hide both panels once the counter is enabled and the delay
		// passes.
		_wasHovered = true;
		
	}
	
	public void SetNeedToClose(bool needToClose)
	{
		_needToClose = needToClose;
	}

	// Large mini chat tooltip
	public void AnalyzeEnemy(string msg)
	{
		Start();
		// The enemy tooltip always appears at the fixed position (500, 280, 0).
		SetLargeTooltip(new Vector3(500, 280, 0), msg);
	}
	
	public void SetStartCounter(bool startCounter)
	{
		_startCounter = startCounter;
		
		// Stopping the counter resets the delay, so a later start waits the full time again.
		if (!startCounter)
			_tweenOutDelay.SetCDToMax();
	}
	
	public void SetLargeCounter(bool startCounter)
	{
		_startLargeCounter = startCounter;
		
		if (!startCounter)
			_tweenLargeOutDelay.SetCDToMax();
	}
	
	public void ResetMiniChatPositions()
	{
		Start();

		minichat1TM.text = string.Empty;
		minichat1TM.Commit();

		minichat2TM.text = string.Empty;
		minichat2TM.Commit();
		
		// Moves the panels back to their stored positions with the current aspect adjustment.
		// Scale is left as it is.
		minichat1.position = new Vector3(_minichat1StartPos.x, _minichat1StartPos.y + _yAdjustment, _minichat1StartPos.z);
		minichat2.position = new Vector3(_minichat2StartPos.x, _minichat2StartPos.y + _yAdjustment, _minichat2StartPos.z);
	}
	
	public void TweenBackwards(int miniChatNumber)
	{
		switch(miniChatNumber)
		{
		case 1:
			_minichat1Tweener.PlayBackwards();
			// The busy flag is shared by chats 1 and 2, so hiding either one clears it even if the
			// other is still showing.
			_mindyMinzyChatBusy = false;
			_miniChat1IsActive = false;
			break;
		case 2:
			_minichat2Tweener.PlayBackwards();
			_mindyMinzyChatBusy = false;
			_miniChat2IsActive = false;
			break;
		case 3:
			_minichat3Tweener.PlayBackwards();
			_miniChat3IsActive = false;
			break;
		}
	}
	
	public void TweenForward(int miniChatNumber)
	{
		switch(miniChatNumber)
		{
		case 1:
			// Chats 1 and 2 only show after the level has begun. Before that the call changes
			// nothing. Chat 3 has no such check.
			if (PlayerController.Instance.BeginLevel)
			{
				_minichat1Tweener.PlayForward();
				_mindyMinzyChatBusy = true;
				_miniChat1IsActive = true;
			}
			break;
		case 2:
			if (PlayerController.Instance.BeginLevel)
			{
				_minichat2Tweener.PlayForward();
				_mindyMinzyChatBusy = true;
				_miniChat2IsActive = true;
			}
			break;
		case 3:
			_minichat3Tweener.PlayForward();
			_miniChat3IsActive = true;
			break;
		}
	}
	
	public void SetMiniChat(int miniChatNumber, Vector3 pos, string msg)
	{
		// Text is set before the panel moves and shows. This overload does not set the active
		// flags, so Update's close handling treats these chats as inactive unless TweenForward
		// also ran.
		SetMiniChat (msg, miniChatNumber);
		
		switch (miniChatNumber)
		{
		case 1:
			minichat1.position = pos;
			_minichat1Tweener.PlayForward();
			break;
		case 2:
			minichat2.position = pos;
			_minichat2Tweener.PlayForward();
			break;
		case 3:
			minichat3.position = pos;
			_minichat3Tweener.PlayForward ();
			break;
		}
	}
	
	#endregion
	
}
