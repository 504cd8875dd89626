/*
 * Shows whether the ally spirit named by WingedSakuraDefence.Instance.SpiritName is in the
 * player's active spirit list. Awake caches this object's sprite and a reference to that list, so
 * Initialize must run after Awake. Initialize then sets the sprite and renames the GameObject
 * "Active" or "Inactive".
 */
using UnityEngine;
using System.Collections.Generic;

public class ActiveOrInactive : MonoBehaviour
{
    public const string ACTIVE_BUTTON_SPRITE_NAME = "eFire";
    private tk2dSprite                _activeOrInactiveSprite;
    private List<AllySpirit>          tempActiveSpiritList_;

    void Awake()
    {
        PlayerController playerController = (PlayerController)GameObject.Find("Player").GetComponent(typeof(PlayerController));
        _activeOrInactiveSprite           = (tk2dSprite)gameObject.GetComponent(typeof(tk2dSprite));
        tempActiveSpiritList_             = playerController.Player.ActiveSpirits.AllySpiritList_;
    }

    public void Initialize()
    {
        // The empty string means no match was found, and the check after the loop relies on it.
        string spriteName           = string.Empty;
        for(int loopIndex = 0; loopIndex < tempActiveSpiritList_.Count; loopIndex++)
        {
            // The static object.Equals returns true when both names are null and false when only
            // one is.
            if (object.Equals(tempActiveSpiritList_[loopIndex].Name_, WingedSakuraDefence.Instance.SpiritName))
            {
                spriteName          = ACTIVE_BUTTON_SPRITE_NAME;
                break;
            }
        }
        if(!spriteName.Equals(string.Empty))
        {
            _activeOrInactiveSprite.SetSprite(spriteName);
            gameObject.name         = "Active";
        }
        else 
        {
            _activeOrInactiveSprite.SetSprite("eNone");
            gameObject.name         = "Inactive";
        }
    }

    public void SetSprite(string name_)
    {
        _activeOrInactiveSprite.SetSprite(name_);
    }
}
