/*
 * Positions a spirit placement sprite and an outline of the spirit's attack area, which is shown
 * only while the game is paused. The named RenderAt gets the area size and vertical offset through
 * WingedSakuraDefence.Instance.InvokeMember, switching to an alternate set for RoboGuard,
 * GrimReaper and Cecilia depending on the equipped weapon. The unnamed RenderAt shows a fixed box
 * instead. The outline moves only after the indicator's own position changes, and is resized only
 * when the spirit name changes.
 */
using UnityEngine;

public class AllySpiritPlacementIndicator : MonoBehaviour
{
	public PlayerSpiritController spiritController;
	
	public tk2dSlicedSprite areaHelper;
	
	/// <summary>
	/// Collections chosen by the leading digit of an image name in ChangeSpriteImage.
	/// </summary>
	public tk2dSpriteCollectionData collection1;
	public tk2dSpriteCollectionData collection2;

	private tk2dSprite _sprite;
	private Transform _myTransform;
	private Transform _areaHelperTransform;
	
	private string _spiritName;

	/// <summary>
	/// Set when the indicator moves and cleared once the outline is repositioned in a paused call,
	/// so a move made while unpaused is applied on the next paused call.
	/// </summary>
	private bool _posChanged;

	public Transform MyTransform
	{
		get
		{
			if (_myTransform == null)
			{
				_myTransform = transform;
			}
		
			return _myTransform;
		}
	}

    /// <summary>
    /// The first character picks the collection and the rest is the sprite name, so
    /// "2cecilia_idle_01" sets "cecilia_idle_01" from collection2. Digits other than 1 and 2 change
    /// nothing. A non-digit first character makes Convert.ToInt32 throw FormatException.
    /// </summary>
    public void ChangeSpriteImage(string imgName)
    {
        if (_sprite == null)
        {
            _sprite = (tk2dSprite)GetComponent(typeof(tk2dSprite));
        }

        int collectionNumber = (System.Convert.ToInt32(imgName.Substring(0, 1))); 
        switch (collectionNumber)
        {
            case 1:
                _sprite.SetSprite(collection1, imgName.Substring(1));
                break;
            case 2:            
                _sprite.SetSprite(collection2, imgName.Substring(1));
                break;
        }
    }
	
	public void RenderAt(Vector3 position, Vector3 tilePosition, string spiritName)
	{
		if (_areaHelperTransform == null)
			_areaHelperTransform = areaHelper.transform;
			
		if (MyTransform.position != position)
		{
			MyTransform.position = position;
			_posChanged = true;
		}
		
		if (_posChanged && WingedSakuraDefence.Instance.IsPaused)
		{
			if(!areaHelper.renderer.enabled)
				areaHelper.renderer.enabled = true;				

            // The alternate offset applies when RoboGuard holds a weapon whose name contains
            // Shield, Cecilia one without Winged, or GrimReaper one without Scythe. With no
            // weapon, the normal offset is used. For Cecilia this matches the melee area her own
            // Start selects.
            if (!spiritName.Equals("RoboGuard") && !spiritName.Equals("GrimReaper") && !spiritName.Equals("Cecilia"))
            {
                tilePosition.y += (float)WingedSakuraDefence.Instance.InvokeMember(spiritName, "AREA_Y_ADJUST");
            }
            else
            {
                bool weaponCheck = false;
                AllySpirit player = PlayerController.Instance.Player.GetSpirit(spiritName);
                if (player.WeaponSlot == null)
                {
                    tilePosition.y += (float)WingedSakuraDefence.Instance.InvokeMember(spiritName, "AREA_Y_ADJUST");
                }
                else
                {
                    if (spiritName.Equals("RoboGuard") && player.WeaponSlot.Name_.Contains("Shield"))
                    {
                        weaponCheck = true;
                    }
                    else if (spiritName.Equals("Cecilia") && !player.WeaponSlot.Name_.Contains("Winged"))
                    {
                        weaponCheck = true;
                    }
                    else if (spiritName.Equals("GrimReaper") && !player.WeaponSlot.Name_.Contains("Scythe"))
                    {
                        weaponCheck = true;
                    }

                    if (weaponCheck)
                        tilePosition.y += (float)WingedSakuraDefence.Instance.InvokeMember(spiritName, "AREA_Y_ADJUST2");
                    else
                        tilePosition.y += (float)WingedSakuraDefence.Instance.InvokeMember(spiritName, "AREA_Y_ADJUST");
                }

                
            }
				
				_areaHelperTransform.position = tilePosition;
				_posChanged = false;
		}
	
		if (WingedSakuraDefence.Instance.IsPaused)
		{
			if(!areaHelper.renderer.enabled)
				areaHelper.renderer.enabled = true;
				
			// Size is cached by name. It is recomputed only when no name is cached or the new name
			// does not contain the cached one. A weapon change on the same spirit therefore keeps
			// the earlier size until the unnamed overload clears the cache.
			if(string.IsNullOrEmpty(_spiritName) || !spiritName.Contains(_spiritName))
			{
				_spiritName = spiritName;

                if (!_spiritName.Equals("RoboGuard") && !_spiritName.Equals("GrimReaper") && !_spiritName.Equals("Cecilia"))
                {

                    areaHelper.dimensions = new Vector2((float)WingedSakuraDefence.Instance.InvokeMember(_spiritName, "AREA_WIDTH"),
                        (float)WingedSakuraDefence.Instance.InvokeMember(_spiritName, "AREA_HEIGHT"));
                }
                else
                {
                    bool weaponCheck = false;
                    AllySpirit player = PlayerController.Instance.Player.GetSpirit(spiritName);
                    if (player.WeaponSlot == null)
                    {
                        areaHelper.dimensions = new Vector2((float)WingedSakuraDefence.Instance.InvokeMember(_spiritName, "AREA_WIDTH"),
                        (float)WingedSakuraDefence.Instance.InvokeMember(_spiritName, "AREA_HEIGHT"));
                    }
                    else
                    {
                        if (spiritName.Equals("RoboGuard") && player.WeaponSlot.Name_.Contains("Shield"))
                        {
                            weaponCheck = true;
                        }
                        else if (spiritName.Equals("Cecilia") && !player.WeaponSlot.Name_.Contains("Winged"))
                        {
                            weaponCheck = true;
                        }
                        else if (spiritName.Equals("GrimReaper") && !player.WeaponSlot.Name_.Contains("Scythe"))
                        {
                            weaponCheck = true;
                        }

                        if (weaponCheck)
                            areaHelper.dimensions = new Vector2((float)WingedSakuraDefence.Instance.InvokeMember(_spiritName, "AREA_WIDTH2"),
                                (float)WingedSakuraDefence.Instance.InvokeMember(_spiritName, "AREA_HEIGHT2"));
                        else
                            areaHelper.dimensions = new Vector2((float)WingedSakuraDefence.Instance.InvokeMember(_spiritName, "AREA_WIDTH"),
                                (float)WingedSakuraDefence.Instance.InvokeMember(_spiritName, "AREA_HEIGHT"));
                    }

                    
                }
				
			}
		}
		else
		{
			if(areaHelper.renderer.enabled)
				areaHelper.renderer.enabled = false;				
		}
	}

    /// <summary>
    /// Shows a fixed 128 by 135 outline at tilePosition with no offset, and clears _spiritName so
    /// the next named call recomputes its size.
    /// </summary>
    public void RenderAt(Vector3 position, Vector3 tilePosition)
    {
        if (_areaHelperTransform == null)
            _areaHelperTransform = areaHelper.transform;

        if (MyTransform.position != position)
        {
            MyTransform.position = position;
            _posChanged = true;
        }

        if (_posChanged && WingedSakuraDefence.Instance.IsPaused)
        {
            if (!areaHelper.renderer.enabled)
                areaHelper.renderer.enabled = true;

            tilePosition.y = tilePosition.y;


            _areaHelperTransform.position = tilePosition;
            _posChanged = false;
        }

        if (WingedSakuraDefence.Instance.IsPaused)
        {
            if (!areaHelper.renderer.enabled)
                areaHelper.renderer.enabled = true;

            areaHelper.dimensions = new Vector2(128f, 135f);
            _spiritName = null;
        }
        else
        {
            if (areaHelper.renderer.enabled)
                areaHelper.renderer.enabled = false;
        }
    }
	
	/// <summary>
	/// Fetches the tk2dSprite lazily, as ChangeSpriteImage does, and returns its scale.
	/// </summary>
	public Vector3 GetScale()
	{
		if (_sprite == null)
		{
			_sprite = (tk2dSprite)GetComponent(typeof(tk2dSprite));
		}
	
		return _sprite.scale;
	}
	
	/// <summary>
	/// Looks up the tk2dSprite on every read instead of using the cached _sprite.
	/// </summary>
	public Bounds Bound
	{
		get { return this.GetComponent<tk2dSprite>().GetBounds(); }
	}
}
