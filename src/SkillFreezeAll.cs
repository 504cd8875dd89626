using UnityEngine;
using System;

/// <summary>
///  Active Skill that instantly freezes all enemies for a number of seconds
/// </summary>
public class SkillFreezeAll : SkillSupport {
  public const string NAME = "FreezeAll"; // the name of this skill
  public const string DISPLAY_NAME = "Freeze"; // the name of this skill
  public const Skill.Type TYPE = Skill.Type.ACTIVE; // the type of skill
  public const int MAX_LEVEL = 5; // The maximum level that we can go to
  
  public const float LEVEL_1_CD = 45.0f; // number of seconds before we can cast again
  public const float LEVEL_4_BONUS_CD = -10.0f; // number of seconds before we can cast again
  public const float LEVEL_5_BONUS_CD = -15.0f; // number of seconds before we can cast again

  public const float LEVEL_1_FREEZE_DURATION = 8.0f; // number of seconds before the effect wears off
  public const float LEVEL_2_BONUS_DURATION = 1.0f; // number of seconds before the effect wears off
  public const float LEVEL_3_BONUS_DURATION = 1.0f; // number of seconds before the effect wears off
  public const float LEVEL_4_BONUS_DURATION = 2.0f; // number of seconds before the effect wears off
  public const float LEVEL_5_BONUS_DURATION = 4.0f; // number of seconds before the effect wears off

  public const int LEVEL_1_ENERGY = 30; // energy needed to cast the skill
  public const int LEVEL_2_BONUS_ENERGY = 5; // energy needed to cast the skill
  public const int LEVEL_3_BONUS_ENERGY = 5; // energy needed to cast the skill
  public const int LEVEL_4_BONUS_ENERGY = 10; // energy needed to cast the skill
  public const int LEVEL_5_BONUS_ENERGY = 15; // energy needed to cast the skill
  
  // No need for extra damage on this skill
  // Use this for initialization
  public SkillFreezeAll() : base() {
  }
  
  void Start() {
    // Only the base behaviour runs, and no freeze logic is in this class.
    base.Start();
  }
  
  // Update is called once per frame
  void Update() {
    base.Update();
  }
  
  protected override void TimerAtZero() {
  }
  
  /**
  ** Pre Requisite Skills is the skills that is needed to acquire this.
  **/
  public static string[] PreReqSkills () {
    // A one-digit level followed by a skill name.
    string[] preReqSkill = {"1Mine"};
    return preReqSkill;
  }
  
  /**
  ** Pre Requisite For is the array of skills that use this skill strings..
  **/
  public static string[] PreReqFor () {
    string[] preReqFor = {"2StopFieldTime"};
    return preReqFor;
  }

  /**
  ** Pre Requisite Levels is the array of skill levels needed from each skill
  **/
  public static string[] PreReqLevels () {
    // Holds one entry per level up to MAX_LEVEL.
    string[] preReqLvl = {"8", "14", "20", "35", "70"};
    return preReqLvl;
  }

  /// <summary>
  /// Throws if the player lacks this skill, since the GetSkill result is not null-checked.
  /// </summary>
  public static float GetEnergyReflection () {
    PlayerController pCont = PlayerController.Instance;
    int skillLevel = pCont.Player.GetSkill(NAME, false).Level_;
    return GetEnergy(skillLevel);
  }
    
  /// <summary>
  /// Costs add up per level: level 2 costs 35, level 4 costs 50 and level 5 costs 30 + 5 + 5 + 10 +
  /// 15 = 65. Level 0 and out-of-range levels cost 30.
  /// </summary>
  public static int GetEnergy (int skillLevel) {
    switch (skillLevel) {
      case 0:
        return SkillFreezeAll.LEVEL_1_ENERGY;
      case 1:
        return SkillFreezeAll.LEVEL_1_ENERGY;
      case 2:
        return SkillFreezeAll.LEVEL_1_ENERGY + SkillFreezeAll.LEVEL_2_BONUS_ENERGY;
      case 3:
        return SkillFreezeAll.LEVEL_1_ENERGY + SkillFreezeAll.LEVEL_2_BONUS_ENERGY + SkillFreezeAll.LEVEL_3_BONUS_ENERGY;
      case 4:
        return SkillFreezeAll.LEVEL_1_ENERGY + SkillFreezeAll.LEVEL_2_BONUS_ENERGY + SkillFreezeAll.LEVEL_3_BONUS_ENERGY + SkillFreezeAll.LEVEL_4_BONUS_ENERGY;
      case 5:
        return SkillFreezeAll.LEVEL_1_ENERGY + SkillFreezeAll.LEVEL_2_BONUS_ENERGY + SkillFreezeAll.LEVEL_3_BONUS_ENERGY + SkillFreezeAll.LEVEL_4_BONUS_ENERGY + LEVEL_5_BONUS_ENERGY;
      default:
        return SkillFreezeAll.LEVEL_1_ENERGY;
    }   
  }

  public static float GetCDReflection () {
    PlayerController pCont = PlayerController.Instance;
    int skillLevel = pCont.Player.GetSkill(NAME, false).Level_;
    return GetCD(skillLevel);
  }
    
  /// <summary>
  /// Levels 4 and 5 are literals equal to the bonus constants applied in turn (45 - 10 = 35, 35 -
  /// 15 = 20). The description prints the constants, so change both together.
  /// </summary>
  public static float GetCD (int skillLevel) {
    switch (skillLevel) {
      case 0:
        return SkillFreezeAll.LEVEL_1_CD;
      case 1:
        return SkillFreezeAll.LEVEL_1_CD;
      case 2:
        return SkillFreezeAll.LEVEL_1_CD;
      case 3:
        return SkillFreezeAll.LEVEL_1_CD;
      case 4:
        return 35.0f;
      case 5:
        return 20.0f;
      default:
        return SkillFreezeAll.LEVEL_1_CD;
    }   
  }

  /// <summary>
  /// Has the same precondition as GetEnergyReflection: the player must own the skill.
  /// </summary>
  public static float GetDurationReflection () {
    PlayerController pCont = PlayerController.Instance;
    int skillLevel = pCont.Player.GetSkill(NAME, false).Level_;
    return GetDuration(skillLevel);
  }
  
  /// <summary>
  /// Uses the literal 8.0f rather than LEVEL_1_FREEZE_DURATION, so changing that constant does not
  /// change the duration. Level 5 lasts 8 + 1 + 1 + 2 + 4 = 16 seconds, and level 0 and
  /// out-of-range levels last 8.
  /// </summary>
  public static float GetDuration (int skillLevel) {
    switch (skillLevel) {
      case 0:
        return 8.0f;
      case 1:
        return 8.0f;
      case 2:
        return 8.0f + SkillFreezeAll.LEVEL_2_BONUS_DURATION;
      case 3:
        return 8.0f + SkillFreezeAll.LEVEL_2_BONUS_DURATION + SkillFreezeAll.LEVEL_3_BONUS_DURATION;
      case 4:
        return 8.0f + SkillFreezeAll.LEVEL_2_BONUS_DURATION + SkillFreezeAll.LEVEL_3_BONUS_DURATION + SkillFreezeAll.LEVEL_4_BONUS_DURATION;
      case 5:
        return 8.0f + SkillFreezeAll.LEVEL_2_BONUS_DURATION + SkillFreezeAll.LEVEL_3_BONUS_DURATION + SkillFreezeAll.LEVEL_4_BONUS_DURATION + SkillFreezeAll.LEVEL_5_BONUS_DURATION;
      default:
        return 8.0f;
    }   
  }
  
  public static string GetImageName () {
    return "freeze_icon";
  }

  /// <summary>
  /// Returns a different icon name from GetImageName, unlike SkillFire, where both are the same.
  /// </summary>
  public static string GetPSkillImgName () {
    return "freeze_sicon";
  }
  
  /// <summary>
  /// Works for an unowned skill: lvl stays 0, and every getter maps it to level 1 values.
  /// </summary>
  public static string GetDescription () {
    PlayerController pCont = PlayerController.Instance;
    SkillData thisData = pCont.Player.GetSkill(NAME, false);
    int lvl = 0;
    string level = string.Empty;
    string lvl2Label = "^C25D8ECAFLv.2: ^cFFFB";
    string lvl3Label = "^C25D8ECAFLv.3: ^cFFFB";
    string lvl4Label = "^C25D8ECAFLv.4: ^cFFFB";
    string lvl5Label = "^C25D8ECAFLv.5: ^cFFFB";

    string[] preReqs = pCont.Player.GetPreReqForSkill(thisData, NAME);
    string requirements = string.Empty;
    if (preReqs != null) {
      for (int i = 0; i < preReqs.Length; i++) {
        if (i == 0) {
          // the first entry is the player level needed
          if (pCont.Player.Level_ < Convert.ToInt32(preReqs[i])) {
            if (thisData != null) {
              requirements = "\n\n^CF60B0BFFNext level requires Lv." + preReqs[i] + "\n";
            } else {
              requirements = "\n\n^CF60B0BFFRequires Lv." + preReqs[i] + "\n";
            }
          } else {
            requirements = "\n\n";
          }
        } else {
          // the other entries are a skill level followed by a skill name
          requirements += "^CF60B0BFFRequires Lv." + preReqs[i].Substring(0, 1) + " " + WSStatic.AddSpaceBetweenCapitalLetters(preReqs[i].Substring(1)) + "\n";
        }
      }
    }

    if (thisData != null) {
      lvl = thisData.Level_;
      level = "Lv." + thisData.Level_ + " ";
      // highlight the levels already reached
      if (lvl >= 2 && lvl <= 5) lvl2Label = "^C25D8ECFFLv.2: ^cFFFF";
      if (lvl >= 3 && lvl <= 5) lvl3Label = "^C25D8ECFFLv.3: ^cFFFF";
      if (lvl >= 4 && lvl <= 5) lvl4Label = "^C25D8ECFFLv.4: ^cFFFF";
      if (lvl == 5) lvl5Label = "^C25D8ECFFLv.5: ^cFFFF";
    }

    // Shows DISPLAY_NAME, while the lookups above keep using NAME. The boss, Water and Lightning
    // lines are fixed text, and nothing in this class applies them.
    string desc = level
                  + DISPLAY_NAME
                  + " ^C25D8ECFF[Active]^cFFFF"
                  + "\n^C25D8ECFFCooldown: ^cFFFF" + SkillFreezeAll.GetCD(lvl) + "s"
                  + "\n^C25D8ECFFEnergy: ^cFFFF" + SkillFreezeAll.GetEnergy(lvl)
                  + "\n^C25D8ECFFSpecial: ^cFFFFFreeze"
                  + "\n\nInstantly freeze all enemies for ^C36FF9BFF" + SkillFreezeAll.GetDuration(lvl) + " ^cFFFFseconds."
                  + "\nDoes not affect boss enemies"
                  + "\nDoes not affect enemies with ^C25D8ECFFWater ^cFFFFElement"
                  + "\nEnemies' Element is changed into ^C25D8ECFFWater ^cFFFFElement"
                  + "\n^C25D8ECFFLightning ^cFFFFattacks will break the ^C25D8ECFFSpecial^cFFFF\n\n"
                  + lvl2Label + "+" + LEVEL_2_BONUS_DURATION + "s Duration, +" + LEVEL_2_BONUS_ENERGY + " E\n"
                  + lvl3Label + "+" + LEVEL_3_BONUS_DURATION + "s Duration, +" + LEVEL_3_BONUS_ENERGY + " E\n"
                  + lvl4Label + "+" + LEVEL_4_BONUS_DURATION + "s Duration, +" + LEVEL_4_BONUS_ENERGY + " E, " + LEVEL_4_BONUS_CD + "s CD\n"
                  + lvl5Label + "+" + LEVEL_5_BONUS_DURATION + "s Duration, +" + LEVEL_5_BONUS_ENERGY + " E, " + LEVEL_5_BONUS_CD + "s CD"
                  + requirements;
    return desc;
  }

  public static string GetQuickToolTipInfo () {
    PlayerController pCont = PlayerController.Instance;
    SkillData thisData = pCont.Player.GetSkill(NAME, false);
    int lvl = 0;
    string level = string.Empty;
    if (thisData != null) {
      lvl = thisData.Level_;
      level = "Lv." + thisData.Level_ + " ";
      switch (thisData.Level_) {
        case (1):
          break;
        case (2):
          break;
        case (3):
          break;
        case (4):
          break;
        case (5):
          break;
        default:
          break;
      }
    }
    
    // Omits energy and the per-level bonus lines, and keeps only the first two restrictions.
    string tooltipInfo = level
                        + DISPLAY_NAME
                        + " ^C25D8ECFF[Active]^cFFFF"
                        + "\n^C25D8ECFFCooldown: ^cFFFF" + SkillFreezeAll.GetCD(lvl) + "s"
                        + "\nInstantly freeze all enemies for ^C36FF9BFF" + SkillFreezeAll.GetDuration(lvl) + " ^cFFFFseconds."
                        + "\nDoes not affect boss enemies"
                        + "\nDoes not affect enemies with ^C25D8ECFFWater ^cFFFFElement";
    return tooltipInfo;
  }
}
