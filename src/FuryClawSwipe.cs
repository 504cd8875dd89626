/*
 * Moves a claw slash sideways while HOTween fades its public AlphaValue from 1 to 0, and destroys
 * the object when the fade completes. The one-argument Initialize mirrors the sprite, sends it
 * left and makes it kill allied Spirits in its row. The other two overloads send it right to
 * damage enemies in its row, over a 0.5 s or 1 s fade, with the longer one also scaling and
 * reddening the sprite and setting its sorting layer. Contacts only count while the alpha is above
 * 0.1. Update applies the motion and copies AlphaValue into the sprite colour each unpaused frame.
 */
using UnityEngine;
using Holoville.HOTween;

public class FuryClawSwipe : MonoBehaviour {
	const float VELOCITY = 1000f;
	tk2dBaseSprite _sprite;
	Tweener _tweener;
	float _velocity;
	int _rowNumber, _armorPentration;
	float _damage;
	/// <summary>
	/// Public because the tween sets it by the name "AlphaValue".
	/// </summary>
	public float AlphaValue;
	bool _isReady, _hitAlly;
	bool _alreadyPlayedHitSFX = false;
	
	void Start () {
	}
	
	public void Initialize(int rowNumber) {
		_sprite = (tk2dSprite) GetComponent(typeof(tk2dSprite));
		_sprite.FlipX = true;
		// The negative x scale mirrors the sprite to match its leftward travel.
		_sprite.scale = new Vector3(-1.3f, 1.3f, 1.3f);
		_sprite.color = Color.red;
		_velocity = -VELOCITY;
		AlphaValue = 1f;
		_rowNumber = rowNumber;
		_tweener = HOTween.To(this, 1f, new TweenParms().Prop("AlphaValue", 0f).OnComplete(new TweenDelegate.TweenCallback(ClawFinish)));
		_hitAlly = true;
		renderer.sortingLayerName = "PRow" + rowNumber;
		_isReady = true;
		_alreadyPlayedHitSFX = false;
	}
	
	public void Initialize(float damage, int armorPenetration, int rowNumber) {
		_sprite = (tk2dSprite) GetComponent(typeof(tk2dSprite));
		AlphaValue = 1f;
		_velocity = VELOCITY;
		_damage = damage;
		_armorPentration = armorPenetration;
		_rowNumber = rowNumber;
		_tweener = HOTween.To(this, 0.5f, new TweenParms().Prop("AlphaValue", 0f).OnComplete(new TweenDelegate.TweenCallback(ClawFinish)));
		_hitAlly = false;
		_isReady = true;
		_alreadyPlayedHitSFX = false;
	}
	
	public void Initialize(float damage, int armorPenetration, int rowNumber, bool fromCecilia) {
		_damage = damage;
		_armorPentration = armorPenetration;
		_sprite = (tk2dSprite) GetComponent(typeof(tk2dSprite));
		_sprite.scale = new Vector3(1.3f, 1.3f, 1.3f);
		_sprite.color = Color.red;
		_velocity = VELOCITY;
		AlphaValue = 1f;
		_rowNumber = rowNumber;
		_tweener = HOTween.To(this, 1f, new TweenParms().Prop("AlphaValue", 0f).OnComplete(new TweenDelegate.TweenCallback(ClawFinish)));
		_hitAlly = false;
		renderer.sortingLayerName = "PRow" + rowNumber;
		_isReady = true;
		_alreadyPlayedHitSFX = false;
	}
	
	void OnTriggerEnter(Collider collider) {
		// The faint tail of the fade deals no hits.
		if(AlphaValue > 0.1f) {
			if(!_hitAlly) {
				if(collider.CompareTag("Enemy")) {
					EnemySpirit enemy = (EnemySpirit) collider.GetComponent(typeof(EnemySpirit));
					if(enemy.OnRowNumber == _rowNumber) {
						if(enemy.Special_Type == EnemySpirit.SpecialType.SHIELDER)
							enemy.DealDamage(0, WSDElements.Elements.None, _armorPentration);
						else
							enemy.DealDamage(_damage, WSDElements.Elements.None, _armorPentration);
						
						// The hit sound plays only once per swipe, though every enemy it touches
						// is damaged.
						if(!_alreadyPlayedHitSFX){
							WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.damage_generic, WingedSakuraDefence.Instance.GameOptionsAndSettings.Damage_Generic, false, false);
							_alreadyPlayedHitSFX = true;
						}
					}
				}
			}else{
				if(collider.CompareTag("Ally")) {
					Spirit enemy = (Spirit) collider.GetComponent(typeof(Spirit));
					if(enemy.OnRowNumber == _rowNumber) {
						if(!_alreadyPlayedHitSFX){
							WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.damage_generic, WingedSakuraDefence.Instance.GameOptionsAndSettings.Damage_Generic, false, false);
							_alreadyPlayedHitSFX = true;
						}
						enemy.Die();
					}
				}
			}
		}
	}
	
	void Update () {
		if(!WingedSakuraDefence.Instance.IsPaused && _isReady) {
			// The fade tween is paused and resumed with the game, so a paused swipe neither moves
			// nor fades.
			if(_tweener.isPaused)
				_tweener.Play();
			transform.Translate(_velocity * Time.deltaTime, 0f, 0f);
			// Only the alpha comes from the tween. The colour channels set in Initialize are kept.
			_sprite.color = new Color(_sprite.color.r, _sprite.color.g, _sprite.color.b, AlphaValue);
		}else{
			if(!_tweener.isPaused)
				_tweener.Pause();
		}
	}
	
	private void ClawFinish() {
		Destroy(gameObject);
	}
}
