using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Class <c>SkillFire</c> launches fireballs
/// The fireballs start left of the screen and travel from left to right
/// along the row of the selected enemy target
/// </summary>
public class SkillFire : SkillOffense {
  public const string NAME = "Fire"; // the name of this skill
  public const string DISPLAY_NAME = "Fire"; // the name of this skill
  public const Skill.Type TYPE = Skill.Type.OFFENSIVE; // the type of skill
  public const int MAX_LEVEL = 5; // The maximum level that we can go to

  public const int LEVEL_1_DAMAGE = 100; // damage dealt by each fireball

  public const int LEVEL_2_BONUS_DAMAGE = 125; // extra damage dealt by each fireball

  public const int LEVEL_3_BONUS_DAMAGE = 350; // extra damage dealt by each fireball

  public const int LEVEL_4_BONUS_DAMAGE = 400; // extra damage dealt by each fireball

  public const int LEVEL_5_BONUS_DAMAGE = 600; // extra damage dealt by each fireball

  public const float LEVEL_1_CD = 25.0f; // number of seconds before we can cast again
  public const float LEVEL_4_BONUS_CD = -5.0f; // number of seconds before we can cast again
  public const float LEVEL_5_BONUS_CD = -10.0f; // number of seconds before we can cast again

  public const int LEVEL_1_ENERGY = 30; // energy needed to cast the skill
  public const int LEVEL_2_BONUS_ENERGY = 5; // energy needed to cast the skill
  public const int LEVEL_3_BONUS_ENERGY = 10; // energy needed to cast the skill
  public const int LEVEL_4_BONUS_ENERGY = 5; // energy needed to cast the skill
  public const int LEVEL_5_BONUS_ENERGY = 10; // energy needed to cast the skill

  public const int LEVEL_1_EXTRA_FB = 3; // the number of Fireballs it will summon
  public const int LEVEL_2_EXTRA_FB = 1; // the number of extra Fireballs it will summon
  public const int LEVEL_3_EXTRA_FB = 2; // the number of extra Fireballs it will summon
  public const int LEVEL_4_EXTRA_FB = 3; // the number of extra Fireballs it will summon
  public const int LEVEL_5_EXTRA_FB = 3; // the number of extra Fireballs it will summon
  
  // Use this for initialization
	public SkillFire() : base() {
  }
  
	void Start () {
    // Unity finds Start by name on this class, so the base class's Start runs only through this
    // explicit call.
    base.Start();
    // Set damage and energy from the skill level
    SkillData thisData = this._playerController.Player.GetSkill(NAME, false);
    this._damage = GetDamage(thisData.Level_);
    this._energy = GetEnergy(thisData.Level_);
    // Needs an EnemySpirit on the same GameObject, or the as cast gives null. OnRowNumber is
    // 1-based, so subtracting 1 gives a 0-based row, and row + 1 restores it for Initialize.
    int iRow = (GetComponent(typeof(EnemySpirit)) as EnemySpirit).OnRowNumber - 1;
    StartCoroutine(CastSkill(thisData, iRow));
  }

  IEnumerator CastSkill(SkillData skill, int row) {
    // The count comes from the level, e.g. 12 fireballs at level 5. It is re-read on each pass,
    // but the level passed in does not change during the cast.
    for (int i = 0; i < GetNumberOfProjectiles(skill.Level_); i++) {
      Projectile proj = ReusableObjects.Instance.CreateProjectile();
      // Each fireball starts 128 units further left than the one before: i = 0 starts at x -256
      // and i = 2 at x -512. Height steps 135 per row from the top: row 0 gives y 640 and row 4
      // gives y 100.
      proj.MyTransform.position = new Vector3(-256f + -128f * i, ((5 - row) * 135f) - 35f, 0f);
      // The 128 * i added to 2500 matches the extra leftward start of fireball i, so both values
      // shift by the same amount.
      proj.Initialize(new Vector3(1f, 0f, 0f), WSDElements.Elements.Fire, this._damage, -1, 1000, 2500 + 128f * i, "Fireball_Impact", "Fireball", (row + 1), new Vector3(79f, 60f, 0f), new Vector3(0.8f, 0.8f, 0.8f), false);
      proj.SetShadowScale(new Vector3(0.8f, 0.8f, 0.8f));
      proj.PlaySound(WSAudioManager.SfxAudioName.fireball_launch, WingedSakuraDefence.Instance.GameOptionsAndSettings.Fireball_Launch);
      proj.SetImpactSFX(WSAudioManager.SfxAudioName.fireball_impact, WingedSakuraDefence.Instance.GameOptionsAndSettings.Fireball_Impact);
      // Spawns one fireball per frame instead of all in the same frame.
      yield return null;
    }
  }
  
	// Update is called once per frame
	void Update () {
    // As with Start, the base Update runs only through this explicit call.
    base.Update();
	}
  
  /// <summary>
  /// Nothing happens when the timer reaches zero.
  /// </summary>
  protected override void TimerAtZero() {
  }
  
  /**
  ** Pre Requisite Skills is the skills that is needed to acquire this..Stat stuff
  **/
  public static string[] PreReqSkills () {
    return null;
  }
  
  /**
  ** Pre Requisite For is the array of skills that use this skill strings.. Stat Stuff
  **/
  public static string[] PreReqFor () {
    // Entries pair a one-digit level with a skill name, e.g. "2Mine".
    string[] preReqFor = {"2Mine", "1Wind", "2EnergyBoost"};
    return preReqFor;
  }

  /**
  ** Pre Requisite Levels is the array of skill levels needed from each skill
  **/
  public static string[] PreReqLevels () {
    // Holds one entry per level up to MAX_LEVEL.
    string[] preReqLvl = {"1", "2", "10", "30", "70"};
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
  /// Costs add up per level: level 3 costs 30 + 5 + 10 = 45 and level 5 costs 60. Level 0 and any
  /// level outside 0 to 5 cost the level 1 amount.
  /// </summary>
  public static int GetEnergy (int skillLevel) {
    switch (skillLevel) {
      case 0:
        return SkillFire.LEVEL_1_ENERGY;
      case 1:
        return SkillFire.LEVEL_1_ENERGY;
      case 2:
        return SkillFire.LEVEL_1_ENERGY + SkillFire.LEVEL_2_BONUS_ENERGY;
      case 3:
        return SkillFire.LEVEL_1_ENERGY + SkillFire.LEVEL_2_BONUS_ENERGY + SkillFire.LEVEL_3_BONUS_ENERGY;
      case 4:
        return SkillFire.LEVEL_1_ENERGY + SkillFire.LEVEL_2_BONUS_ENERGY + SkillFire.LEVEL_3_BONUS_ENERGY + SkillFire.LEVEL_4_BONUS_ENERGY;
      case 5:
        return SkillFire.LEVEL_1_ENERGY + SkillFire.LEVEL_2_BONUS_ENERGY + SkillFire.LEVEL_3_BONUS_ENERGY + SkillFire.LEVEL_4_BONUS_ENERGY + SkillFire.LEVEL_5_BONUS_ENERGY;
      default:
        return SkillFire.LEVEL_1_ENERGY;
    }   
  }

  /// <summary>
  /// Damage per fireball adds up per level: level 2 deals 225, level 3 deals 575 and level 5 deals
  /// 1575. Level 0 and out-of-range levels deal the level 1 amount.
  /// </summary>
  public static int GetDamage (int skillLevel) {
    switch (skillLevel) {
      case 0:
        return LEVEL_1_DAMAGE;
      case 1:
        return LEVEL_1_DAMAGE;
      case 2:
        return LEVEL_1_DAMAGE + LEVEL_2_BONUS_DAMAGE;
      case 3:
        return LEVEL_1_DAMAGE + LEVEL_2_BONUS_DAMAGE + LEVEL_3_BONUS_DAMAGE;
      case 4:
        return LEVEL_1_DAMAGE + LEVEL_2_BONUS_DAMAGE + LEVEL_3_BONUS_DAMAGE + LEVEL_4_BONUS_DAMAGE;
      case 5:
        return LEVEL_1_DAMAGE + LEVEL_2_BONUS_DAMAGE + LEVEL_3_BONUS_DAMAGE + LEVEL_4_BONUS_DAMAGE + LEVEL_5_BONUS_DAMAGE;
      default:
        return LEVEL_1_DAMAGE;
    }   
  }

  /// <summary>
  /// Level 1 gives 3 fireballs and level 5 gives 3 + 1 + 2 + 3 + 3 = 12. Level 0 also gives 3, but
  /// levels outside 0 to 5 give 1.
  /// </summary>
  public static int GetNumberOfProjectiles (int skillLevel) {
    switch (skillLevel) {
      case 0:
        return LEVEL_1_EXTRA_FB;
      case 1:
        return 3;
      case 2:
        return LEVEL_1_EXTRA_FB + SkillFire.LEVEL_2_EXTRA_FB;
      case 3:
        return LEVEL_1_EXTRA_FB + SkillFire.LEVEL_2_EXTRA_FB + SkillFire.LEVEL_3_EXTRA_FB;
      case 4:
        return LEVEL_1_EXTRA_FB + SkillFire.LEVEL_2_EXTRA_FB + SkillFire.LEVEL_3_EXTRA_FB + SkillFire.LEVEL_4_EXTRA_FB;
      case 5:
        return LEVEL_1_EXTRA_FB + SkillFire.LEVEL_2_EXTRA_FB + SkillFire.LEVEL_3_EXTRA_FB + SkillFire.LEVEL_4_EXTRA_FB + SkillFire.LEVEL_5_EXTRA_FB;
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
  /// Levels 4 and 5 return literals rather than summing the bonus constants. They agree now (25 - 5
  /// = 20, 20 - 10 = 10), and the description prints the constants, so change both together.
  /// </summary>
  public static float GetCD (int skillLevel) {
    switch (skillLevel) {
      case 0:
        return SkillFire.LEVEL_1_CD;
      case 1:
        return SkillFire.LEVEL_1_CD;
      case 2:
        return SkillFire.LEVEL_1_CD;
      case 3:
        return SkillFire.LEVEL_1_CD;
      case 4:
        return 20.0f;
      case 5:
        return 10.0f;
      default:
        return SkillFire.LEVEL_1_CD;
    }   
  }
  
  public static string GetImageName () {
    return "fireball_icon";
  }

  public static string GetPSkillImgName()
  {
      return "fireball_icon";
  }

  /// <summary>
  /// Works when the player does not own the skill: lvl stays 0, which every getter maps to level 1
  /// values.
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
              // For an owned skill this level gates the next upgrade; for an unowned one it gates
              // learning the skill.
              requirements = "\n\n^CF60B0BFFNext level requires Lv." + preReqs[i] + "\n";
            } else {
              requirements = "\n\n^CF60B0BFFRequires Lv." + preReqs[i] + "\n";
            }
          } else {
            // The level requirement is met, so only the spacing before any skill requirements is
            // kept.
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

    // Uses NAME here. The bonus lines print the signed CD constants directly, e.g. "-5s CD".
    string desc = level
                  + NAME
                  + " ^C25D8ECFF[Offensive]^cFFFF\n"
                  + "^C25D8ECFFCooldown: ^cFFFF" + SkillFire.GetCD(lvl) + "s\n"
                  + "^C25D8ECFFEnergy: ^cFFFF" + SkillFire.GetEnergy(lvl) + "\n\n"
                  + "Cast ^C36FF9BFF" + GetNumberOfProjectiles(lvl) + "^cFFFF Fireball(s) on the same row as\nthe selected enemy target.\n"
                  + "Deals ^C36FF9BFF" + SkillFire.GetDamage(lvl) + "^cFFFF ^C25D8ECFFFire ^cFFFFDamage\n\n"
                  + lvl2Label + "+" + LEVEL_2_EXTRA_FB + " FB, +" + LEVEL_2_BONUS_DAMAGE + " DMG, +" + LEVEL_2_BONUS_ENERGY + " E\n"
                  + lvl3Label + "+" + LEVEL_3_EXTRA_FB + " FB, +" + LEVEL_3_BONUS_DAMAGE + " DMG, +" + LEVEL_3_BONUS_ENERGY + " E\n"
                  + lvl4Label + "+" + LEVEL_4_EXTRA_FB + " FB, +" + LEVEL_4_BONUS_DAMAGE + " DMG, +" + LEVEL_4_BONUS_ENERGY + " E, " + LEVEL_4_BONUS_CD + "s CD\n"
                  + lvl5Label + "+" + LEVEL_5_EXTRA_FB + " FB, +" + LEVEL_5_BONUS_DAMAGE + " DMG, +" + LEVEL_5_BONUS_ENERGY + " E, " + LEVEL_5_BONUS_CD + "s CD"
                  + requirements;
    return desc;
  }
  
  /// <summary>
  /// Unlike GetDescription, this omits the energy cost, the bonus lines and the requirements.
  /// </summary>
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
    
    string tooltipInfo = level
                        + NAME
                        + " ^C25D8ECFF[Offensive]^cFFFF\n"
                        + "^C25D8ECFFCooldown: ^cFFFF" + SkillFire.GetCD(lvl) + "s\n"
                        + "Cast ^C36FF9BFF" + GetNumberOfProjectiles(lvl) + "^cFFFF Fireball(s) on the same row as\nthe selected enemy target.\n"
                        + "Deals ^C36FF9BFF" + SkillFire.GetDamage(lvl) + "^cFFFF ^C25D8ECFFFire ^cFFFFDamage";
    return tooltipInfo;          
  }
}
