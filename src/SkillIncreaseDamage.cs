using UnityEngine;
using System;

/// <summary>
///  Support Skill that casts Fire Boulders on the row of the selected enemy target
///  The effect itself is not implemented yet
/// </summary>
public class SkillIncreaseDamage : SkillSupport {
  public const string NAME = "IncreaseDamage"; // the name of this skill
  public const string DISPLAY_NAME = "Increase Damage"; // the name of this skill
  public const Skill.Type TYPE = Skill.Type.SUPPORT; // the type of skill
  public const int MAX_LEVEL = 5; // The maximum level that we can go to
  
  public const int LEVEL_1_DAMAGE = 100; // damage dealt by each fire boulder

  public const int LEVEL_2_BONUS_DAMAGE = 100; // extra damage dealt by each fire boulder

  public const int LEVEL_3_BONUS_DAMAGE = 400; // extra damage dealt by each fire boulder

  public const int LEVEL_4_BONUS_DAMAGE = 600; // extra damage dealt by each fire boulder

  public const int LEVEL_5_BONUS_DAMAGE = 1000; // extra damage dealt by each fire boulder

  public const float LEVEL_1_CD = 60.0f; // number of seconds before we can cast again
  public const float LEVEL_4_BONUS_CD = -15.0f; // number of seconds before we can cast again
  public const float LEVEL_5_BONUS_CD = -15.0f; // number of seconds before we can cast again

  public const int LEVEL_1_ENERGY = 30; // energy needed to cast the skill
  public const int LEVEL_2_BONUS_ENERGY = 5; // energy needed to cast the skill
  public const int LEVEL_3_BONUS_ENERGY = 10; // energy needed to cast the skill
  public const int LEVEL_4_BONUS_ENERGY = 5; // energy needed to cast the skill
  public const int LEVEL_5_BONUS_ENERGY = 10; // energy needed to cast the skill
  
  // Use this for initialization
  public SkillIncreaseDamage() : base() {
  }
  
  void Start() {
    // Unity calls Start by name, so the base Start runs only through this call.
    base.Start();
    print("NOT IMPLEMENTED");
  }
  
  // Update is called once per frame
  void Update () {
    base.Update();
  }
  
  protected override void TimerAtZero() {
  }
  
  /**
  ** Pre Requisite Skills is the skills that is needed to acquire this..Stat stuff
  **/
  public static string[] PreReqSkills () {
    // A one-digit level followed by the skill name; the description reads only the first character
    // as the level.
    string[] preReqSkill = {"3SpiritualEnergyConcentration"};
    return preReqSkill;
  }
  
  /**
  ** Pre Requisite For is the array of skills that use this skill strings.. Stat Stuff
  **/
  public static string[] PreReqFor () {
    string[] preReqFor = {"3IncreaseSpeed", "3ResetSpiritCooldown"};
    return preReqFor;
  }

  /**
  ** Pre Requisite Levels is the array of skill levels needed from each skill
  **/
  public static string[] PreReqLevels () {
    // Holds one entry per level up to MAX_LEVEL.
    string[] preReqLvl = {"1", "5", "10", "20", "35"};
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
  /// Uses the same cost table as SkillFire: level 3 costs 45 and level 5 costs 60. Level 0 and
  /// out-of-range levels cost 30.
  /// </summary>
  public static int GetEnergy (int skillLevel) {
    switch (skillLevel) {
      case 0:
        return SkillIncreaseDamage.LEVEL_1_ENERGY;
      case 1:
        return SkillIncreaseDamage.LEVEL_1_ENERGY;
      case 2:
        return SkillIncreaseDamage.LEVEL_1_ENERGY + SkillIncreaseDamage.LEVEL_2_BONUS_ENERGY;
      case 3:
        return SkillIncreaseDamage.LEVEL_1_ENERGY + SkillIncreaseDamage.LEVEL_2_BONUS_ENERGY + SkillIncreaseDamage.LEVEL_3_BONUS_ENERGY;
      case 4:
        return SkillIncreaseDamage.LEVEL_1_ENERGY + SkillIncreaseDamage.LEVEL_2_BONUS_ENERGY + SkillIncreaseDamage.LEVEL_3_BONUS_ENERGY + SkillIncreaseDamage.LEVEL_4_BONUS_ENERGY;
      case 5:
        return SkillIncreaseDamage.LEVEL_1_ENERGY + SkillIncreaseDamage.LEVEL_2_BONUS_ENERGY + SkillIncreaseDamage.LEVEL_3_BONUS_ENERGY + SkillIncreaseDamage.LEVEL_4_BONUS_ENERGY + LEVEL_5_BONUS_ENERGY;
      default:
        return SkillIncreaseDamage.LEVEL_1_ENERGY;
    }   
  }

  /// <summary>
  /// Damage per boulder adds up: level 2 deals 200, level 3 deals 600 and level 5 deals 100 + 100 +
  /// 400 + 600 + 1000 = 2200. Level 0 and out-of-range levels deal 100.
  /// </summary>
  public static int GetDamage (int skillLevel) {
    switch (skillLevel) {
      case 0:
        return SkillIncreaseDamage.LEVEL_1_DAMAGE;
      case 1:
        return SkillIncreaseDamage.LEVEL_1_DAMAGE;
      case 2:
        return SkillIncreaseDamage.LEVEL_2_BONUS_DAMAGE + (LEVEL_1_DAMAGE);
      case 3:
        return SkillIncreaseDamage.LEVEL_1_DAMAGE + SkillIncreaseDamage.LEVEL_2_BONUS_DAMAGE + SkillIncreaseDamage.LEVEL_3_BONUS_DAMAGE;
      case 4:
        return SkillIncreaseDamage.LEVEL_1_DAMAGE + SkillIncreaseDamage.LEVEL_2_BONUS_DAMAGE + SkillIncreaseDamage.LEVEL_3_BONUS_DAMAGE + SkillIncreaseDamage.LEVEL_4_BONUS_DAMAGE;
      case 5:
        return SkillIncreaseDamage.LEVEL_1_DAMAGE + SkillIncreaseDamage.LEVEL_2_BONUS_DAMAGE + SkillIncreaseDamage.LEVEL_3_BONUS_DAMAGE + SkillIncreaseDamage.LEVEL_4_BONUS_DAMAGE + SkillIncreaseDamage.LEVEL_5_BONUS_DAMAGE;
      default:
        return SkillIncreaseDamage.LEVEL_1_DAMAGE;
    }   
  }
  
  /// <summary>
  /// The count equals the level from 1 to 5; level 0 and out-of-range levels give 1.
  /// </summary>
  public static int GetNumberOfProjectiles (int skillLevel) {
    switch (skillLevel) {
      case 0:
        return 1;
      case 1:
        return 1;
      case 2:
        return 2;
      case 3:
        return 3;
      case 4:
        return 4;
      case 5:
        return 5;
      default:
        return 1;
    }   
  }

  public static float GetCDReflection () {
    PlayerController pCont = PlayerController.Instance;
    int skillLevel = pCont.Player.GetSkill(NAME, false).Level_;
    return GetCD(skillLevel);
  }
    
  /// <summary>
  /// Levels 4 and 5 are literals equal to the bonus constants applied in turn (60 - 15 = 45, 45 -
  /// 15 = 30). Keep them in step, since the description prints the constants.
  /// </summary>
  public static float GetCD (int skillLevel) {
    switch (skillLevel) {
      case 0:
        return SkillIncreaseDamage.LEVEL_1_CD;
      case 1:
        return SkillIncreaseDamage.LEVEL_1_CD;
      case 2:
        return SkillIncreaseDamage.LEVEL_1_CD;
      case 3:
        return SkillIncreaseDamage.LEVEL_1_CD;
      case 4:
        return 45.0f;
      case 5:
        return 30.0f;
      default:
        return SkillIncreaseDamage.LEVEL_1_CD;
    }   
  }
  
  public static string GetImageName () {
    return "fireboulder_icon";
  }

  public static string GetPSkillImgName () {
    return "fireboulder_sicon";
  }
  
  public static string GetDescription () {
    PlayerController pCont = PlayerController.Instance;
    SkillData thisData = pCont.Player.GetSkill(NAME, false);
    int lvl = 0;
    // Stays 1 when the skill is unowned, matching GetNumberOfProjectiles(0).
    int boulders = 1;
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
      // Takes the raw level, which matches GetNumberOfProjectiles only for levels 1 to 5; an owned
      // level 0 shows 0 boulders.
      boulders = lvl;
      level = "Lv." + thisData.Level_ + " ";
      // highlight the levels already reached
      if (lvl >= 2 && lvl <= 5) lvl2Label = "^C25D8ECFFLv.2: ^cFFFF";
      if (lvl >= 3 && lvl <= 5) lvl3Label = "^C25D8ECFFLv.3: ^cFFFF";
      if (lvl >= 4 && lvl <= 5) lvl4Label = "^C25D8ECFFLv.4: ^cFFFF";
      if (lvl == 5) lvl5Label = "^C25D8ECFFLv.5: ^cFFFF";
    }

    string desc = level
                  + DISPLAY_NAME
                  + "\nSupport Skill\n\n"
                  + "Cast ^C36FF9BFF" + boulders + "^cFFFF Fire Boulder (FB) on the same row as the selected enemy target"
                  + "\nEach FB deals ^C36FF9BFF" + SkillIncreaseDamage.GetDamage(lvl) + "^cFFFF Damage"
                  + "\n^C36FF9BFF" + SkillIncreaseDamage.GetCD(lvl) + "s^cFFFF Cooldown (CD)"
                  + "\nCost ^C36FF9BFF" + SkillIncreaseDamage.GetEnergy(lvl) + "^cFFFF Energy (E)\n\n"
                  + lvl2Label + "+1 FB, +" + LEVEL_2_BONUS_DAMAGE + " Damage, +" + LEVEL_2_BONUS_ENERGY + " E\n"
                  + lvl3Label + "+1 FB, +" + LEVEL_3_BONUS_DAMAGE + " Damage, +" + LEVEL_3_BONUS_ENERGY + " E\n"
                  + lvl4Label + "+1 FB, +" + LEVEL_4_BONUS_DAMAGE + " Damage, +" + LEVEL_4_BONUS_ENERGY + " E, " + LEVEL_4_BONUS_CD + "s CD\n"
                  + lvl5Label + "+1 FB, +" + LEVEL_5_BONUS_DAMAGE + " Damage, +" + LEVEL_5_BONUS_ENERGY + " E, " + LEVEL_5_BONUS_CD + "s CD"
                  + requirements;
    return desc;
  }
}
