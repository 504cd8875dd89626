/*
 * Fires a beam along one row that grows each unpaused frame. Instantiate caches the starting
 * geometry and stats. Update moves the end sprite, widens the middle sprite and stretches the
 * collider to match. Enemies on the same row take damage each time they enter the trigger. If a
 * caster was given and that caster is later destroyed, Renew fades the beam out and
 * TransparentComplete then destroys it.
 */
using UnityEngine;
using Holoville.HOTween;

public class BlueLaser : MonoBehaviour
{
	#region variables

	public Alpha blueLaserAlpha;
	public tk2dSlicedSprite midBeam;
	
	public tk2dSpriteAnimator endBeam;
	public tk2dSprite startBeam;
	
	/*display references*/
	private Transform _endBeamTransform;
	private Transform _myTransform;
	private Vector2 _midBeamStartingDimensions;
	private Vector3 _endBeamStartingPosition;
	private float _endBeamImpactPositionX;
	
	private CooldownHandler _dmgCD;
	
	private float _speed;
	private WSDElements.Elements _element;
	private float _damage;
	private int _armorPenetration;
	private int _rowNumber;
	private BoxCollider _boxCollider;
	
	private Spirit _caster;
	private bool _haveCaster;

	private bool _alreadyPlayedHitSFX;
	
	#endregion
	
	/// <summary>
	/// Must run before the first Update, because Update measures growth against the starting width
	/// and end position cached here.
	/// </summary>
	public void Instantiate(int rowNumber, float speed, float damage, int armorPenetration, WSDElements.Elements element)
	{
		_myTransform = transform;
		
		_endBeamTransform = endBeam.transform;
		_midBeamStartingDimensions = midBeam.dimensions;
		_endBeamStartingPosition = _endBeamTransform.position;
		
		midBeam.renderer.sortingLayerName = "PRow" + rowNumber;
		endBeam.renderer.sortingLayerName = "PRow" + rowNumber;
		startBeam.renderer.sortingLayerName = "PRow" + rowNumber;
		_rowNumber = rowNumber;
		
		_dmgCD = new CooldownHandler(string.Empty, 0f, 0.2f);
		
		_speed = speed;
		_damage = damage;
		_armorPenetration = armorPenetration;
		_element = element;
		_alreadyPlayedHitSFX = false;
		
		_boxCollider = this.collider as BoxCollider;
	}
	
	/// <summary>
	/// Caster overload: Update watches the recorded Spirit and starts Renew once it has been
	/// destroyed.
	/// </summary>
	public void Instantiate(Spirit caster, int rowNumber, float speed, float damage, int armorPenetration, WSDElements.Elements element)
	{
		_caster = caster;
		_haveCaster = true;
		Instantiate(rowNumber,speed,damage,armorPenetration,element);
	}
	
	private void Update()
	{
		if(!WingedSakuraDefence.Instance.IsPaused)
		{
			// Renew clears _haveCaster, so the fade starts once and not every frame.
			if(_haveCaster && _caster == null)
				Renew();
				
			_dmgCD.UpdateCD();
			
			
			endBeam.Resume();
			_endBeamTransform.Translate(_speed * Time.deltaTime, 0, 0); //movement
			// The mid beam widens by exactly how far the end has moved: a starting width of 200
			// with the end moving from x 500 to 650 gives a width of 350.
			midBeam.dimensions = new Vector2(_midBeamStartingDimensions.x + (_endBeamTransform.position.x - _endBeamStartingPosition.x),
			                                 _midBeamStartingDimensions.y);
			
			// The box reaches from 70 units behind the laser's origin to 30 past the end. With the
			// laser at 300 and the end at 800, size is 600 and center is 230, covering local x -70
			// to 530.
			_boxCollider.size = new Vector3(_endBeamTransform.position.x - _myTransform.position.x + 100,135,0.3f);
			_boxCollider.center = new Vector3(_boxCollider.size.x/2 - 70, 67,0);
		}
		else
		{
			endBeam.Pause();
		}
	}
	
	private void OnTriggerEnter(Collider collider)
	{		
		if(collider.CompareTag("Enemy"))
		{
			EnemySpirit enemy = collider.GetComponent(typeof(EnemySpirit)) as EnemySpirit;
			
			if(_rowNumber == enemy.OnRowNumber)
			{
				// The hit sound plays only on the beam's first contact, but damage is dealt on
				// every trigger entry.
				if(!_alreadyPlayedHitSFX)
				{
					WSAudioManager.Instance.PlaySFX(WSAudioManager.SfxAudioName.damage_generic, WingedSakuraDefence.Instance.GameOptionsAndSettings.Damage_Generic, false, false);
					_alreadyPlayedHitSFX = true;
				}
				enemy.DealDamage(_damage, _element, _armorPenetration);
			}
		}
	}
	
	public void Renew()
	{
		_haveCaster = false;
		//fade to transparent
		HOTween.To(blueLaserAlpha,0.1f,new TweenParms().Prop("AlphaValue",0f).OnComplete(TransparentComplete));
	}
	
	public void TransparentComplete()
	{
		Destroy(gameObject);
	}
}
