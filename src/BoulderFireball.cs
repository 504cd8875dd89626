/*
 * Flies a fireball to the right at a fixed speed until it leaves the field or hits an enemy. A hit
 * deals damage, switches to the finish animation and slows to a crawl, and the object is destroyed
 * when that clip completes. SetDamage supplies the damage, the element mode and the row layer
 * after spawning.
 */
using UnityEngine;

public class BoulderFireball : MonoBehaviour 
{
	private tk2dSpriteAnimator _spriteAnimator;
	
	private float _velocity;
	private float _damage;

	private bool _ignoreElement;

	private Transform _myTransform;

	public GameObject shadow;
	
	private void Start ()
	{
		_myTransform = transform;
		_spriteAnimator = GetComponent(typeof(tk2dSpriteAnimator)) as tk2dSpriteAnimator;
		_velocity = 1000f;
		WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.fireball_launch, WingedSakuraDefence.Instance.GameOptionsAndSettings.Fireball_Launch, false, false);
	}
	
	private void Update ()
	{
		if(!WingedSakuraDefence.Instance.IsPaused)
		{
			_spriteAnimator.Resume();
			// Leaving the field past x 2176 or below y -135 destroys the fireball without a hit.
			if(_myTransform.position.x > 2176 || _myTransform.position.y < -135)
			{
				Destroy(gameObject);
			}
			_myTransform.Translate(new Vector3(_velocity*Time.deltaTime, 0, 0));
		}
		else
		{
			_spriteAnimator.Pause();
		}
	}
	
	private void HitCompleteDelegate(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip)
	{
		Destroy(gameObject);
	}
	
	private void OnTriggerEnter(Collider collider)
	{
		if(collider.CompareTag("Enemy"))
		{
			EnemySpirit enemy = collider.GetComponent(typeof(EnemySpirit)) as EnemySpirit;

			// With ignoreElement, the element-less damage overload is used; otherwise the hit is
			// Fire with -1 passed as armor penetration.
			if(_ignoreElement)
				enemy.DealDamage(_damage);
			else
				enemy.DealDamage(_damage, WSDElements.Elements.Fire, -1);

			_spriteAnimator.Play("Boulder_Fireball_Fin");
			WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.fireball_impact, WingedSakuraDefence.Instance.GameOptionsAndSettings.Fireball_Impact, false, false);
			// Registering the callback after Play means the object is destroyed when the finish
			// clip ends.
			_spriteAnimator.AnimationCompleted = HitCompleteDelegate;
			// Slowing to 50 keeps the impact animation drifting rather than stopping dead.
			_velocity = 50f;
		}
	}
	
	public void SetDamage(float damage, bool ignoreElement, int rowNumber)
	{
		_damage = damage;
		_ignoreElement = ignoreElement;
		renderer.sortingLayerName = "PRow" + rowNumber;
	}
}
