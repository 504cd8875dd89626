/*
 * Drives a beam that grows along x from its origin until it reaches an enemy in its own row, then
 * keeps its end pinned to that target's x while damaging every valid enemy inside a box collider
 * each time a cooldown runs out. Instantiate caches the starting geometry once; later uses through
 * the caster overload go through ReInstantiate, which skips that caching. Each unpaused frame,
 * Update ticks the cooldown, picks and damages targets, drops invalid enemies, then stretches the
 * middle sprite and resizes the collider to match the end. The trigger callbacks fill and drain
 * _enemyInCollider. Renew fades the beam out and resets it, after which the _reusable flag keeps
 * Update idle. RenewAndDestroy fades it out and destroys it.
 */
using UnityEngine;
using System.Collections.Generic;
using Holoville.HOTween.Core;
using Holoville.HOTween;

public class FireBeam : MonoBehaviour {
	const string ANIM_BEAM_END = "FireBeam_End";
	const string ANIM_BEAM_TIP = "FireBeam_Tip";
	public const float DEFAULT_ATK_CD = 0.2f;
	public const float TRANSFORMED_ATK_CD = 0.1f;
	
	public Alpha fireBeamAlpha;
	public tk2dSlicedSprite midBeam;
	public tk2dSpriteAnimator endBeam;
	public tk2dSpriteAnimator startBeam;
	public EnemySpirit _target;
	
	Transform _endBeamTransform;
	Transform _myTransform;
	Vector2 _midBeamStartingDimensions;
	Vector3 _endBeamStartingPosition;
	Vector3 _boxColliderStartingSize;
	Vector3 _boxColliderStartingCenter;
	float _targetImpactPositionX;
	float _endBeamImpactPositionX;
	CooldownHandler _dmgCD;
	float _speed;
	WSDElements.Elements _element;
	float _damage;
	int _armorPenetration;
	int _rowNumber;
	bool _changedMaxCD;
	BoxCollider _boxCollider;
	List<EnemySpirit> _enemyInCollider;
	List<EnemySpirit> _removeQueue;
	Spirit _caster;
	bool _haveCaster;
	bool _reusable;
	Tweener _tweener;
	
	AudioSource _fireBeamLoop;
	AudioSource _fireBeamImpactLoop;
	
	/// <summary>
	/// First-time setup. It creates _dmgCD and both lists and records the starting sizes and
	/// positions that TransparentComplete later restores, so it has to run before Update does any
	/// work.
	/// </summary>
	public void Instantiate(int rowNumber, float speed, float damage, int armorPenetration, WSDElements.Elements element) {
		_reusable = false;
		_myTransform = transform;
		_endBeamTransform = endBeam.transform;
		_midBeamStartingDimensions = midBeam.dimensions;
		_endBeamStartingPosition = _endBeamTransform.position;
		// The row picks the sorting layer, so row 2 draws on "PRow2".
		startBeam.renderer.sortingLayerName = "PRow" + rowNumber;
		midBeam.renderer.sortingLayerName = "PRow" + rowNumber;
		endBeam.renderer.sortingLayerName = "PRow" + rowNumber;
		_rowNumber = rowNumber;
		_dmgCD = new CooldownHandler(string.Empty, 0, DEFAULT_ATK_CD);
		_speed = speed;
		_damage = damage;
		_armorPenetration = armorPenetration;
		_element = element;
		_enemyInCollider = new List<EnemySpirit>();
		_removeQueue = new List<EnemySpirit>();
		_boxCollider = collider as BoxCollider;
		_boxColliderStartingCenter = _boxCollider.center;
		_boxColliderStartingSize = _boxCollider.size;
		_fireBeamLoop = WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.fire_beam, WingedSakuraDefence.Instance.GameOptionsAndSettings.Fire_Beam, false, true);
	}
	
	/// <summary>
	/// _haveCaster records whether first-time setup has already run on this object. A second call
	/// with a caster goes to ReInstantiate and keeps the originally cached geometry.
	/// </summary>
	public void Instantiate(Spirit caster, int rowNumber, float speed, float damage, int armorPenetration, WSDElements.Elements element) {
		_caster = caster;
		if(_haveCaster)
			ReInstantiate(rowNumber, speed, damage, armorPenetration, element);
		else{
			_haveCaster = true;
			Instantiate(rowNumber, speed, damage, armorPenetration, element);
		}
	}
	
	/// <summary>
	/// Re-arms a beam that TransparentComplete has reset. It re-enables the collider that was
	/// switched off there, clears the cooldown so the first hit is immediate, and restores the
	/// alpha that the fade left at 0.
	/// </summary>
	void ReInstantiate(int rowNumber, float speed, float damage, int armorPenetration, WSDElements.Elements element) {
		collider.enabled = true;
		startBeam.renderer.sortingLayerName = "PRow" + rowNumber;
		midBeam.renderer.sortingLayerName = "PRow" + rowNumber;
		endBeam.renderer.sortingLayerName = "PRow" + rowNumber;
		_rowNumber = rowNumber;
		_dmgCD.Cooldown = 0;
		_speed = speed;
		_damage = damage;
		_armorPenetration = armorPenetration;
		_element = element;
		
		fireBeamAlpha.AlphaValue = 1f;
		
		WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.fire_beam_shoot, WingedSakuraDefence.Instance.GameOptionsAndSettings.Fire_Beam_Shoot, false, false);
		_fireBeamLoop = WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.fire_beam, WingedSakuraDefence.Instance.GameOptionsAndSettings.Fire_Beam, false, true);
		
		_reusable = false;
	}
	
	// Update is called once per frame
	void Update () {
		if(!_reusable) {
			if(!WingedSakuraDefence.Instance.IsPaused) {
				
				if(_tweener != null)
					_tweener.Play();
				
				// A destroyed caster compares equal to null under Unity's equality, so the beam
				// fades out and destroys itself. _haveCaster is cleared first so this branch only
				// fires once.
				if(_haveCaster && _caster == null){
					_haveCaster = false;
					RenewAndDestroy();
				}
				
				// _changedMaxCD makes the maximum cooldown change only when the transformed state
				// flips, not on every frame.
				if(PlayerController.Instance.IsTransformed){
					if(!_changedMaxCD){
						_dmgCD.SetMaxCD(TRANSFORMED_ATK_CD);
						_changedMaxCD = true;
					}
				}else{
					if(_changedMaxCD) {
						_dmgCD.SetMaxCD(DEFAULT_ATK_CD);
						_changedMaxCD = false;
					}
				}

				// Removal is deferred to UpdateRemoveQueue because UpdateEnemyInCollider iterates
				// _enemyInCollider with foreach, and removing from the list inside that loop would
				// throw.
				_dmgCD.UpdateCD();
				UpdateEnemyInCollider();
				UpdateRemoveQueue();
				endBeam.Resume();
				startBeam.Resume();
				
				// With no target, the end sprite advances at _speed units per second. Both impact
				// positions follow it, so the tracking offset is zero at the moment a target is
				// acquired.
				if(_target == null) {
					
					// While there is no target, the impact loop is swapped back to the travel
					// loop, and only when the travel loop is not already playing.
					if(_fireBeamImpactLoop != null && _fireBeamImpactLoop.isPlaying){
						if(_fireBeamLoop == null || !_fireBeamLoop.isPlaying) {
							WSAudioManager.Instance.StopSFX(_fireBeamImpactLoop);
							_fireBeamImpactLoop = null;
							_fireBeamLoop = WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.fire_beam, WingedSakuraDefence.Instance.GameOptionsAndSettings.Fire_Beam, false, true);
						}
					}
					// CheckAudio looks the clip up by name, so a new travel loop starts only if
					// none with that name is playing.
					if(_fireBeamLoop == null && WSAudioManager.Instance.CheckAudio(WSAudioManager.SfxAudioName.fire_beam.ToString())==false)
						_fireBeamLoop = WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.fire_beam, WingedSakuraDefence.Instance.GameOptionsAndSettings.Fire_Beam, false, true);
				
					_targetImpactPositionX = _endBeamTransform.position.x;
					_endBeamImpactPositionX = _endBeamTransform.position.x;
					_endBeamTransform.Translate(_speed * Time.deltaTime, 0, 0);
				}else{
					// A target counts as invalid when its health is gone, it is marked dead, or
					// its collider is off.
					if(_target.CurrentHealth <= 0 || _target.IsDead || _target.collider.enabled == false) {
						FindNewTarget();
					}else{
						if(_fireBeamLoop != null && _fireBeamLoop.isPlaying){
							if(_fireBeamImpactLoop == null || !_fireBeamImpactLoop.isPlaying) {
								WSAudioManager.Instance.StopSFX(_fireBeamLoop);
								_fireBeamLoop = null;
								_fireBeamImpactLoop = WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.fire_beam_impact, WingedSakuraDefence.Instance.GameOptionsAndSettings.Fire_Beam_Impact, false, true);
							}
						}
						if(_fireBeamImpactLoop == null && WSAudioManager.Instance.CheckAudio(WSAudioManager.SfxAudioName.fire_beam_impact.ToString())==false)
							_fireBeamImpactLoop = WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.fire_beam_impact, WingedSakuraDefence.Instance.GameOptionsAndSettings.Fire_Beam_Impact, false, true);
				
						// The end moves by as much as the target has moved since impact. For
						// example, if the end hit at 500 while the target was at 520 and the
						// target is now at 510, the end goes to 500 - (520 - 510) = 490. The move
						// is skipped if it would place the end more than 20 units behind the
						// beam's origin.
						float distanceOfEndBeam = _endBeamImpactPositionX - ( _targetImpactPositionX - _target.MyTransform.position.x);
						if(distanceOfEndBeam > _myTransform.position.x - 20){
							_endBeamTransform.position = new Vector3(_endBeamImpactPositionX - (_targetImpactPositionX - _target.MyTransform.position.x), _endBeamTransform.position.y, _endBeamTransform.position.z);
						}
					}
				}
				// The middle sprite widens by exactly the end's displacement. A 50-wide start with
				// the end 300 units further along gives a width of 350.
				midBeam.dimensions = new Vector2(_midBeamStartingDimensions.x + (_endBeamTransform.position.x - _endBeamStartingPosition.x), _midBeamStartingDimensions.y);
				// With the center at half the width minus 70, the box spans from 70 units behind
				// the origin to 30 units past the end (in the collider's local units), at a fixed
				// height of 135.
				_boxCollider.size = new Vector3(_endBeamTransform.position.x - _myTransform.position.x + 100, 135f, 0.3f);
				_boxCollider.center = new Vector3(_boxCollider.size.x / 2f - 70f, 67f, 0f);
			}else{
				if(_tweener != null)
					_tweener.Pause();
				endBeam.Pause();
				startBeam.Pause();
			}
		}
	}

	/// <summary>
	/// The distance between the old and new target is measured before _target is replaced, and the
	/// impact x is pulled back by that much. If the candidate is also dead, the recursive call
	/// removes it as the new _target and tries the next entry. When the list runs out, the target
	/// is cleared.
	/// </summary>
	void FindNewTarget() {
		_enemyInCollider.Remove(_target);
		if(_enemyInCollider.Count > 0 && _enemyInCollider[0] != null) {
			float tempPosDif = Mathf.Abs(_target.MyTransform.position.x - _enemyInCollider[0].MyTransform.position.x);
			_target = _enemyInCollider[0];
			if(_target.CurrentHealth <= 0 || _enemyInCollider[0].IsDead) {
				FindNewTarget();
			}else{
				_targetImpactPositionX = _target.MyTransform.position.x;
				
				float endBeamPosition = _endBeamImpactPositionX - tempPosDif;
				// The end is only repositioned if the pulled-back impact x stays above 0.
				// Otherwise the new target is kept but the end stays where it is.
				if(endBeamPosition > 0) {
					_endBeamImpactPositionX -= tempPosDif;

					_endBeamTransform.position = new Vector3(_endBeamImpactPositionX - (_targetImpactPositionX - _target.MyTransform.position.x), _endBeamTransform.position.y, _endBeamTransform.position.z);
					midBeam.dimensions = new Vector2(_midBeamStartingDimensions.x + (_endBeamTransform.position.x - _endBeamStartingPosition.x), _midBeamStartingDimensions.y);
				}
			}
		}else{
			_target = null;
		}
	}
	
	/// <summary>
	/// When the cooldown is ready, every valid enemy in the box is damaged. In both branches, the
	/// candidate target becomes the valid enemy with the smallest x, starting from the current
	/// target.
	/// </summary>
	void UpdateEnemyInCollider() {
		if(_dmgCD.IsReady() && _enemyInCollider.Count > 0) {
			EnemySpirit temp = _target;
			foreach(EnemySpirit enemy in _enemyInCollider) {
				if(enemy != null && enemy.collider.enabled && !enemy.IsDead) {
					if(temp == null)
						temp = enemy;
					else if(temp != enemy) {
						if(enemy.MyTransform.position.x < temp.MyTransform.position.x)
							temp = enemy;
					}
					
					if(PlayerController.Instance.IsTransformed) {
						enemy.DealDamage(_damage, _element, _armorPenetration);
					}else{
						// Outside the transformed state, shielders are still hit but take 0
						// damage.
						if(enemy.Special_Type == EnemySpirit.SpecialType.SHIELDER)
							enemy.DealDamage(0, _element, _armorPenetration);
						else
							enemy.DealDamage(_damage, _element, _armorPenetration);
					}
				}else{
					_removeQueue.Add(enemy);					
				}
			}
			
			// Switching targets pulls the impact x back by the gap between the two targets. If
			// that would drop to 0 or below, tempCheck becomes -1 and the current target is kept.
			// With no current target, tempCheck stays 1, so the candidate is always taken.
			if(temp != _target && temp != null){
				float tempPos = 0f;
				float tempCheck = 1f;
				if(_target != null) {
					tempCheck = 0f;
					tempPos = Mathf.Abs(_target.MyTransform.position.x - temp.MyTransform.position.x);
					tempCheck = _endBeamImpactPositionX - tempPos;
					if(tempCheck > 0){
						_endBeamImpactPositionX -= tempPos;
					}else{
						tempCheck = -1;
					}
				}
				
				if(tempCheck > 0){
					_target = temp;
					_targetImpactPositionX = _target.MyTransform.position.x;
					
					_endBeamTransform.position = new Vector3(_endBeamImpactPositionX - (_targetImpactPositionX - _target.MyTransform.position.x), _endBeamTransform.position.y, _endBeamTransform.position.z);
					midBeam.dimensions = new Vector2(_midBeamStartingDimensions.x + (_endBeamTransform.position.x - _endBeamStartingPosition.x), _midBeamStartingDimensions.y);
				}
			}
			
			// The cooldown restarts only after a damage pass, so a pass happens at most once every
			// 0.2 s, or 0.1 s while transformed.
			_dmgCD.SetCDToMax();
		}else if(_enemyInCollider.Count > 0) {
			EnemySpirit temp = _target;
			foreach(EnemySpirit enemy in _enemyInCollider) {
				if(enemy != null && enemy.collider.enabled && !enemy.IsDead) {
					if(temp == null)
						temp = enemy;
					else if(temp != enemy) {
						if(enemy.MyTransform.position.x < temp.MyTransform.position.x)
							temp = enemy;
					}
				}else{
					_removeQueue.Add(enemy);					
				}
			}
			
			if(temp != _target && temp != null){
				float tempPos = 0f;
				if(_target != null) {
					tempPos = Mathf.Abs(_target.MyTransform.position.x - temp.MyTransform.position.x);
					_endBeamImpactPositionX -= tempPos;
				}

				_target = temp;
				_targetImpactPositionX = _target.MyTransform.position.x;
					
				_endBeamTransform.position = new Vector3(_endBeamImpactPositionX - (_targetImpactPositionX - _target.MyTransform.position.x), _endBeamTransform.position.y, _endBeamTransform.position.z);
				midBeam.dimensions = new Vector2(_midBeamStartingDimensions.x + (_endBeamTransform.position.x - _endBeamStartingPosition.x), _midBeamStartingDimensions.y);
			}
		}
	}	

	void UpdateRemoveQueue() {
		if(_removeQueue.Count > 0) {
			foreach(EnemySpirit enemy in _removeQueue) {
				_enemyInCollider.Remove(enemy);
			}
			_removeQueue.Clear();
		}
	}
	
	/// <summary>
	/// Only enemies in the beam's own row count. The first one to enter becomes the target and
	/// records its x as the impact reference.
	/// </summary>
	void OnTriggerEnter(Collider collider) {
		if(collider.CompareTag("Enemy")) {
			EnemySpirit enemy = (EnemySpirit) collider.GetComponent(typeof(EnemySpirit));
			if(_rowNumber == enemy.OnRowNumber) {
				if(_target == null) {
					_target = enemy;
					_targetImpactPositionX = _target.MyTransform.position.x;
				}
				_enemyInCollider.Add(enemy);
				if(!endBeam.IsPlaying(ANIM_BEAM_END))
					endBeam.Play(ANIM_BEAM_END);
			}
		}
	}
	/// <summary>
	/// When the last enemy leaves, the beam loses its target and plays the tip animation. Update
	/// then lets the end grow again.
	/// </summary>
	void OnTriggerExit(Collider collider) {
		if(collider.CompareTag("Enemy")) {
			EnemySpirit enemy = (EnemySpirit) collider.GetComponent(typeof(EnemySpirit));
			if(_rowNumber == enemy.OnRowNumber) {
				_enemyInCollider.Remove(enemy);
				if(_enemyInCollider.Count == 0) {
					_target = null;
					if(!endBeam.IsPlaying(ANIM_BEAM_TIP))
						endBeam.Play(ANIM_BEAM_TIP);
				}else{
					_target = _enemyInCollider[0];
				}
			}
		}
	}
	
	/// <summary>
	/// Fade out the beam when called and reset this gameObject for the next use.
	/// </summary>
	public void Renew() {
		// A running fade is completed and killed first, so only one tween drives the alpha at a
		// time.
		if(_tweener != null){
			_tweener.Complete();
			_tweener.Kill();
			_tweener = null;
		}
		// Fades the alpha to 0 over TRANSFORMED_ATK_CD seconds (0.1) and then calls
		// TransparentComplete.
		_tweener = HOTween.To(fireBeamAlpha, TRANSFORMED_ATK_CD, new TweenParms().Prop("AlphaValue", 0f).OnComplete(new TweenDelegate.TweenCallback(TransparentComplete)));
	}
	
	public void RenewAndDestroy() {
		if(_tweener != null){
			_tweener.Complete();
			_tweener.Kill();
			_tweener = null;
		}
		// Clearing _haveCaster keeps the null-caster check in Update from starting a second fade.
		_haveCaster = false;
		_tweener = HOTween.To(fireBeamAlpha, TRANSFORMED_ATK_CD, new TweenParms().Prop("AlphaValue", 0f).OnComplete(new TweenDelegate.TweenCallback(TransparentCompleteDestroy)));
	}
	
	/// <summary>
	/// Restores everything cached in setup and disables the collider. _reusable is set last, which
	/// stops Update.
	/// </summary>
	public void TransparentComplete() {
		collider.enabled = false;
		StopAudio();
		_endBeamImpactPositionX = 0;
		_targetImpactPositionX = 0;
		_target = null;
		_boxCollider.size = _boxColliderStartingSize;
		_boxCollider.center = _boxColliderStartingCenter;
		_enemyInCollider.Clear();
		_removeQueue.Clear();
		midBeam.dimensions = _midBeamStartingDimensions;
		_endBeamTransform.position = _endBeamStartingPosition;
		_reusable = true;
	}
	
	public void TransparentCompleteDestroy() {
		StopAudio();
		Destroy(gameObject);
	}
	
	/// <summary>
	/// Each loop is stopped and its reference dropped only if it is still playing. Update and
	/// ReInstantiate start fresh loops when they find none.
	/// </summary>
	public void StopAudio() {
		if(_fireBeamLoop != null && _fireBeamLoop.isPlaying) {
			WSAudioManager.Instance.StopSFX(_fireBeamLoop);
			_fireBeamLoop = null;
		}
		
		if(_fireBeamImpactLoop != null && _fireBeamImpactLoop.isPlaying) {
			WSAudioManager.Instance.StopSFX(_fireBeamImpactLoop);
			_fireBeamImpactLoop = null;
		}
	}
	
	/// <summary>
	/// Stops the loops so they do not outlive a beam destroyed by any route.
	/// </summary>
	public void OnDestroy() {
		StopAudio();
	}
}
