using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Builds one button per slot of the player's team under this object, in a row or, with
/// _vertical, in a column. Each button is named after its spirit ("Empty" plus the slot for an
/// empty slot) and carries a ButtonInfo with Filter.Spirit and the slot index.
/// </summary>
public class SpiritButtonGenerator : MonoBehaviour
{
    #region Inspector Variables
    public GameObject spiritButtonPrefab;
    public float spacing = 250.0F;
    #endregion

    #region Protected Variables
    protected bool _vertical;
    #endregion

    #region Start
    protected void Start()
    {
        List<AllySpirit> team = PlayerController.Instance.Player.ActiveSpirits.AllySpiritList_;
        for (int i = 0; i < team.Count; i++)
        {
            AllySpirit theSpirit = team[i];
            bool isEmpty = theSpirit == null || theSpirit.Name_.Equals("Empty");

            Transform buttonTransform = ((GameObject)Instantiate(spiritButtonPrefab, Vector3.zero, Quaternion.identity)).transform;
            buttonTransform.parent = transform;
            // A column runs downwards from this object, a row to the right.
            if (_vertical)
            {
                buttonTransform.localPosition = new Vector3(0.0F, -spacing * i, 0.0F);
            }
            else
            {
                buttonTransform.localPosition = new Vector3(spacing * i, 0.0F, 0.0F);
            }
            buttonTransform.name = isEmpty ? "Empty" + i : theSpirit.Name_;

            ButtonInfo buttonInfo = (ButtonInfo)buttonTransform.GetComponent(typeof(ButtonInfo));
            buttonInfo.filter = ButtonInfo.Filter.Spirit;
            buttonInfo.index = i;

            // Same child names and sprites as the profile menu's spirit buttons.
            Component[] spriteList = buttonTransform.GetComponentsInChildren(typeof(tk2dSprite));
            foreach (Component theSprite in spriteList)
            {
                if (theSprite.name.Equals("SpiritSprite"))
                {
                    ((tk2dSprite)theSprite).SetSprite(isEmpty ? "profile_empty" : "profile_" + theSpirit.Name_.ToLower());
                    break;
                }
            }

            tk2dTextMesh lvlTM = (tk2dTextMesh)buttonTransform.GetComponentInChildren(typeof(tk2dTextMesh));
            lvlTM.text = isEmpty ? "00" : theSpirit.Level_.ToString("00");
            lvlTM.Commit();
        }
    }
    #endregion
}
