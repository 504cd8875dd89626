/*
 * Shows a skill's level as "level/max" and its icon, finding the skill by this GameObject's name
 * in the player's active, then inactive, then passive skills.
 */
using UnityEngine;

public class SkillButton : MonoBehaviour
{
    public tk2dTextMesh skillLevelTextMesh;
    public tk2dSprite spriteIcon;

    PlayerController _playerController;

    SkillData _skill;

    void Start()
    {
        _playerController = PlayerController.Instance;
        _skill = _playerController.Player.ActiveSkills.GetSkillByName(name);

        if (_skill == null)
        {
            _skill = _playerController.Player.InActiveSkills.GetSkillByName(name);

            if (_skill == null)
            {
                _skill = _playerController.Player.PassiveSkills.GetSkillByName(name);

                if (_skill == null)
                {
                    // The text "null" marks a missing skill and makes the step below skip filling
                    // the level and icon.
                    skillLevelTextMesh.text = "null";
                }
            }
        }

        if (!skillLevelTextMesh.text.Equals("null"))
        {
            // Level 3 of 5, for example, shows "3/5"; the icon is the sprite named "Temp" plus the
            // skill name.
            skillLevelTextMesh.text = _skill.Level_ + "/" + _skill.GetMaxLevel();
            spriteIcon.SetSprite("Temp" + _skill.Name_);
        }

        skillLevelTextMesh.Commit();
    }

    public void UpdateCall()
    {
        // Retries the lookup through Start and stops if the skill is still missing.
        if (_skill == null)
        {
            Start();
            if (_skill == null)
            {
                return;
            }
        }
        skillLevelTextMesh.text = _skill.Level_ + "/" + _skill.GetMaxLevel();
        skillLevelTextMesh.Commit();
    }
}
