using UnityEngine;

/// <summary>
/// Added by LevelManager at level start on the "PassiveSkills" object. It puts one component
/// "Skill" + name on that object for each passive skill the player has learned; each of them adds
/// its bonus to the PlayerController in its own Start, and goes away with the level.
/// </summary>
public class PlayerPassiveSkillController : MonoBehaviour
{
    void Start()
    {
        PlayerController playerController = PlayerController.Instance;

        foreach (SkillData skill in playerController.Player.PassiveSkills.SkillDataList_)
        {
            gameObject.AddComponent("Skill" + skill.Name_);
        }
    }
}
