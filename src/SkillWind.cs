/*
 * Casts Wind from a component added to the targeted enemy: Start picks the damage and ball count,
 * from the player's skill level or the fixed scripted value, then starts CastSkill, which sends
 * the balls along that enemy's row. The static methods turn a skill level into energy cost,
 * damage, ball count and cooldown, and the tooltip builders call those same methods. Levels the
 * switches don't list fall back to level 1 values. A tooltip for a skill the player hasn't learned
 * therefore shows level 1 figures.
 */
using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Offensive skill attached to the targeted enemy: a row of wind balls flies from the left edge
/// along that enemy's row. With notFromPlayer (set by a level script) it fires one fixed ball
/// instead of reading the player's skill level.
/// </summary>
public class SkillWind : SkillOffense
{
    public const string NAME = "Wind";
    public const string DISPLAY_NAME = "Wind";
    public const Skill.Type TYPE = Skill.Type.OFFENSIVE;
    public const int MAX_LEVEL = 5;

    /// <summary>
    /// Damage per ball adds up per level: 80, 180, 480, 830 and 1330.
    /// </summary>
    public const int LEVEL_1_DAMAGE = 80;
    public const int LEVEL_2_BONUS_DAMAGE = 100;
    public const int LEVEL_3_BONUS_DAMAGE = 300;
    public const int LEVEL_4_BONUS_DAMAGE = 350;
    public const int LEVEL_5_BONUS_DAMAGE = 500;

    /// <summary>
    /// Cooldown in seconds comes from GetCD: 20 for levels 1 to 3, then 15 at level 4 and 10 at
    /// level 5.
    /// </summary>
    public const float LEVEL_1_CD = 20f;
    public const float LEVEL_4_BONUS_CD = -5f;
    public const float LEVEL_5_BONUS_CD = -5f;

    /// <summary>
    /// Energy cost adds up the same way as damage: 25, 30, 35, 40 and 50 for levels 1 to 5.
    /// </summary>
    public const int LEVEL_1_ENERGY = 25;
    public const int LEVEL_2_BONUS_ENERGY = 5;
    public const int LEVEL_3_BONUS_ENERGY = 5;
    public const int LEVEL_4_BONUS_ENERGY = 5;
    public const int LEVEL_5_BONUS_ENERGY = 10;

    /// <summary>
    /// Balls per cast add up per level: 3, 4, 6, 9 and 12.
    /// </summary>
    public const int LEVEL_1_EXTRA_WB = 3;
    public const int LEVEL_2_EXTRA_WB = 1;
    public const int LEVEL_3_EXTRA_WB = 2;
    public const int LEVEL_4_EXTRA_WB = 3;
    public const int LEVEL_5_EXTRA_WB = 3;

    /// <summary>
    /// Damage of the single ball fired when the skill is not cast by the player.
    /// </summary>
    private const int NOT_FROM_PLAYER_DAMAGE = 325;

    private const string ANIM_BALL = "Wind_Ball";
    private const string ANIM_BALL_IMPACT = "Wind_Ball_Impact";

    /// <summary>
    /// Set right after AddComponent by level scripts; read in Start.
    /// </summary>
    public bool notFromPlayer;

    #region UNITY

    private void Start()
    {
        // Runs the SkillOffense start-up before this class reads the inherited _playerController
        // and sets _damage.
        base.Start();

        // Needs an EnemySpirit on the same GameObject; its 1-based row is turned 0-based here.
        int row = ((EnemySpirit) GetComponent(typeof(EnemySpirit))).OnRowNumber - 1;

        if (!notFromPlayer)
        {
            SkillData skill = _playerController.Player.GetSkill(NAME, false);

            _damage = GetDamage(skill.Level_);
            _energy = GetEnergy(skill.Level_);

            // For example, at level 3 this fires 6 balls of 480 damage each.
            StartCoroutine(CastSkill(GetNumberOfProjectiles(skill.Level_), row));
        }
        else
        {
            // A scripted cast never reads the player's skill data, so Wind need not be learned; it
            // fires a single ball of 325 damage.
            _damage = NOT_FROM_PLAYER_DAMAGE;

            StartCoroutine(CastSkill(1, row));
        }
    }

    private void Update()
    {
        base.Update();
    }

    #endregion

    #region METHODS

    /// <summary>
    /// One ball per frame, each 128 units further left, all ending at the same x as with Fire.
    /// </summary>
    private IEnumerator CastSkill(int numberOfBalls, int row)
    {
        for (int i = 0; i < numberOfBalls; i++)
        {
            Projectile proj = ReusableObjects.Instance.CreateProjectile();
            // Worked example: OnRowNumber 3 gives row 2, so y = 3 * 135 - 35 = 370. Ball 0 starts
            // at x -256 and ball 2 at -512, behind the others.
            proj.MyTransform.position = new Vector3(-256f + -128f * i, (5 - row) * 135f - 35f, 0f);
            // The value after 1000 grows by 128 per ball while the start x drops by 128, so start
            // x plus that value is 2244 for every ball. Passing row + 1 turns the row back to
            // 1-based.
            proj.Initialize(new Vector3(1f, 0f, 0f), WSDElements.Elements.Wind, _damage, -1, 1000, 2500 + 128f * i, ANIM_BALL_IMPACT, ANIM_BALL,
                            row + 1, new Vector3(79f, 60f, 0f), new Vector3(0.8f, 0.8f, 0.8f), true);
            proj.SetShadowScale(new Vector3(0.8f, 0.8f, 0.8f));
            proj.SetImpactSFX(WSAudioManager.SfxAudioName.wind_arrow_impact, WingedSakuraDefence.Instance.GameOptionsAndSettings.Wind_Arrow_Impact);

            // Yielding null spaces the balls one frame apart, so a cast of n balls takes n frames.
            yield return null;
        }
    }

    /// <summary>
    /// Left empty, so reaching zero does nothing extra for this skill.
    /// </summary>
    protected override void TimerAtZero()
    {
    }

    public static string[] PreReqSkills()
    {
        // Each entry is a one-digit skill level followed by a skill name, the form GetDescription
        // splits at its first character.
        string[] skills = { "1Fire" };

        return skills;
    }

    public static string[] PreReqFor()
    {
        string[] skills = { "1Lightning" };

        return skills;
    }

    /// <summary>
    /// One entry per level up to MAX_LEVEL; Wind is learnable before the sixth first-entrance level.
    /// </summary>
    public static string[] PreReqLevels()
    {
        string[] levels = { "4", "8", "16", "30", "70" };

        return levels;
    }

    public static float GetEnergyReflection()
    {
        PlayerController pc = PlayerController.Instance;
        // Uses the player's learned level for Wind. GetEnergy maps that level, and 0 or any
        // unlisted level gives level 1's cost.
        int lvl = pc.Player.GetSkill(NAME, false).Level_;

        return GetEnergy(lvl);
    }

    /// <summary>
    /// Level 0 and levels outside 1 to 5 cost the level 1 amount.
    /// </summary>
    public static int GetEnergy(int skillLevel)
    {
        // Each case adds every bonus up to that level. For example, level 3 costs 25 + 5 + 5 = 35.
        switch (skillLevel)
        {
            case 2: return LEVEL_1_ENERGY + LEVEL_2_BONUS_ENERGY;
            case 3: return LEVEL_1_ENERGY + LEVEL_2_BONUS_ENERGY + LEVEL_3_BONUS_ENERGY;
            case 4: return LEVEL_1_ENERGY + LEVEL_2_BONUS_ENERGY + LEVEL_3_BONUS_ENERGY + LEVEL_4_BONUS_ENERGY;
            case 5: return LEVEL_1_ENERGY + LEVEL_2_BONUS_ENERGY + LEVEL_3_BONUS_ENERGY + LEVEL_4_BONUS_ENERGY + LEVEL_5_BONUS_ENERGY;
            default: return LEVEL_1_ENERGY;
        }
    }

    public static int GetDamage(int skillLevel)
    {
        switch (skillLevel)
        {
            case 2: return LEVEL_1_DAMAGE + LEVEL_2_BONUS_DAMAGE;
            case 3: return LEVEL_1_DAMAGE + LEVEL_2_BONUS_DAMAGE + LEVEL_3_BONUS_DAMAGE;
            case 4: return LEVEL_1_DAMAGE + LEVEL_2_BONUS_DAMAGE + LEVEL_3_BONUS_DAMAGE + LEVEL_4_BONUS_DAMAGE;
            case 5: return LEVEL_1_DAMAGE + LEVEL_2_BONUS_DAMAGE + LEVEL_3_BONUS_DAMAGE + LEVEL_4_BONUS_DAMAGE + LEVEL_5_BONUS_DAMAGE;
            default: return LEVEL_1_DAMAGE;
        }
    }

    /// <summary>
    /// Uses the same fallback as the other lookups: level 0 still reports 3 balls.
    /// </summary>
    public static int GetNumberOfProjectiles(int skillLevel)
    {
        switch (skillLevel)
        {
            case 2: return LEVEL_1_EXTRA_WB + LEVEL_2_EXTRA_WB;
            case 3: return LEVEL_1_EXTRA_WB + LEVEL_2_EXTRA_WB + LEVEL_3_EXTRA_WB;
            case 4: return LEVEL_1_EXTRA_WB + LEVEL_2_EXTRA_WB + LEVEL_3_EXTRA_WB + LEVEL_4_EXTRA_WB;
            case 5: return LEVEL_1_EXTRA_WB + LEVEL_2_EXTRA_WB + LEVEL_3_EXTRA_WB + LEVEL_4_EXTRA_WB + LEVEL_5_EXTRA_WB;
            default: return LEVEL_1_EXTRA_WB;
        }
    }

    public static float GetCDReflection()
    {
        PlayerController pc = PlayerController.Instance;
        int lvl = pc.Player.GetSkill(NAME, false).Level_;

        return GetCD(lvl);
    }

    /// <summary>
    /// Only levels 4 and 5 change the cooldown: 20 - 5 = 15 seconds and 20 - 5 - 5 = 10 seconds.
    /// </summary>
    public static float GetCD(int skillLevel)
    {
        switch (skillLevel)
        {
            case 4: return LEVEL_1_CD + LEVEL_4_BONUS_CD;
            case 5: return LEVEL_1_CD + LEVEL_4_BONUS_CD + LEVEL_5_BONUS_CD;
            default: return LEVEL_1_CD;
        }
    }

    public static string GetImageName()
    {
        return "windball_icon";
    }

    /// <summary>
    /// Full tooltip, built like the other offensive skills' descriptions.
    /// </summary>
    public static string GetDescription()
    {
        PlayerController pc = PlayerController.Instance;
        SkillData skill = pc.Player.GetSkill(NAME, false);

        int skillLevel = 0;
        string lvl = string.Empty;
        string lvLabel2 = "^C25D8ECAFLv.2: ^cFFFB";
        string lvLabel3 = "^C25D8ECAFLv.3: ^cFFFB";
        string lvLabel4 = "^C25D8ECAFLv.4: ^cFFFB";
        string lvLabel5 = "^C25D8ECAFLv.5: ^cFFFB";

        string[] preReq = pc.Player.GetPreReqForSkill(skill, NAME);
        string preReqString = string.Empty;

        // A null list adds no requirement lines, and preReqString stays empty.
        if (preReq != null)
        {
            for (int i = 0; i < preReq.Length; i++)
            {
                // The first entry is the player level needed for the next skill level.
                // Convert.ToInt32 reads it and compares it with the player's level. It is printed
                // only while that level isn't reached, with wording that depends on whether the
                // skill is already learned.
                if (i == 0)
                {
                    if (pc.Player.Level_ < Convert.ToInt32(preReq[i]))
                    {
                        if (skill != null)
                            preReqString = "\n\n^CF60B0BFFNext level requires Lv." + preReq[i] + "\n";
                        else
                            preReqString = "\n\n^CF60B0BFFRequires Lv." + preReq[i] + "\n";
                    }
                    else
                        preReqString = "\n\n";
                }
                else
                {
                    // Later entries take the "1Fire" form. The first character is printed as the
                    // level and the rest, passed through AddSpaceBetweenCapitalLetters, as the
                    // skill name, giving "Requires Lv.1 Fire".
                    preReqString += "^CF60B0BFFRequires Lv." + preReq[i].Substring(0, 1) + " " +
                                    WSStatic.AddSpaceBetweenCapitalLetters(preReq[i].Substring(1)) + "\n";
                }
            }
        }

        // When the skill is unlearned, skillLevel stays 0, so the figures below are level 1's and
        // no "Lv." prefix is added.
        if (skill != null)
        {
            skillLevel = skill.Level_;
            lvl = "Lv." + skill.Level_ + " ";

            // Labels of levels already reached switch to a second colour code, so reached and
            // pending levels show differently.
            if (skillLevel >= 2) lvLabel2 = "^C25D8ECFFLv.2: ^cFFFF";
            if (skillLevel >= 3) lvLabel3 = "^C25D8ECFFLv.3: ^cFFFF";
            if (skillLevel >= 4) lvLabel4 = "^C25D8ECFFLv.4: ^cFFFF";
            if (skillLevel >= 5) lvLabel5 = "^C25D8ECFFLv.5: ^cFFFF";
        }

        // The level lines print per-level bonuses, not totals. LEVEL_4_BONUS_CD is negative, so it
        // prints as "-5s CD". preReqString goes last and opens with blank lines when it is not
        // empty.
        return lvl + "Wind ^C25D8ECFF[Offensive]^cFFFF\n" +
               "^C25D8ECFFCooldown: ^cFFFF" + GetCD(skillLevel) + "s\n" +
               "^C25D8ECFFEnergy: ^cFFFF" + GetEnergy(skillLevel) + "\n\n" +
               "Cast ^C36FF9BFF" + GetNumberOfProjectiles(skillLevel) + "^cFFFF Wind Ball(s) on the same row as\n" +
               "the selected enemy target.\n" +
               "Deals ^C36FF9BFF" + GetDamage(skillLevel) + "^cFFFF ^C25D8ECFFWind ^cFFFFDamage\n\n" +
               lvLabel2 + "+" + LEVEL_2_EXTRA_WB + " WB, +" + LEVEL_2_BONUS_DAMAGE + " DMG, +" + LEVEL_2_BONUS_ENERGY + " E\n" +
               lvLabel3 + "+" + LEVEL_3_EXTRA_WB + " WB, +" + LEVEL_3_BONUS_DAMAGE + " DMG, +" + LEVEL_3_BONUS_ENERGY + " E\n" +
               lvLabel4 + "+" + LEVEL_4_EXTRA_WB + " WB, +" + LEVEL_4_BONUS_DAMAGE + " DMG, +" + LEVEL_4_BONUS_ENERGY + " E, " + LEVEL_4_BONUS_CD + "s CD\n" +
               lvLabel5 + "+" + LEVEL_5_EXTRA_WB + " WB, +" + LEVEL_5_BONUS_DAMAGE + " DMG, +" + LEVEL_5_BONUS_ENERGY + " E, " + LEVEL_5_BONUS_CD + "s CD" +
               preReqString;
    }

    /// <summary>
    /// Short tooltip without energy, level-up lines or requirements.
    /// </summary>
    public static string GetQuickToolTipInfo()
    {
        PlayerController pc = PlayerController.Instance;
        SkillData skill = pc.Player.GetSkill(NAME, false);

        int skillLevel = 0;
        string lvl = string.Empty;

        if (skill != null)
        {
            skillLevel = skill.Level_;
            lvl = "Lv." + skill.Level_ + " ";
        }

        return lvl + "Wind ^C25D8ECFF[Offensive]^cFFFF\n" +
               "^C25D8ECFFCooldown: ^cFFFF" + GetCD(skillLevel) + "s\n" +
               "Cast ^C36FF9BFF" + GetNumberOfProjectiles(skillLevel) + "^cFFFF Wind Ball(s) on the same row as\n" +
               "the selected enemy target.\n" +
               "Deals ^C36FF9BFF" + GetDamage(skillLevel) + "^cFFFF ^C25D8ECFFWind ^cFFFFDamage";
    }

    #endregion
}
