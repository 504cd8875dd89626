using System;

/// <summary>
/// This skill is a passive skill
/// It will increase the Starting Energy of the player
/// </summary>
public class SkillIncreaseSE : SkillPassive {
  // NON MonoBehaviour Stuff
  public const string NAME = "Increase SE"; // the name of this skill
  public const string DESCRIPTION = "Increases Starting SE by 75."; // The description of this skill, shows up on pop up
  public const string DESCRIPTION_LEVEL_2 = "Level 2: +0.5"; // The description of this skill, shows up on pop up
  public const string DESCRIPTION_LEVEL_3 = "Level 3: +1"; // The description of this skill, shows up on pop up
  public const string DESCRIPTION_LEVEL_4 = "Level 4: +0.5"; // The description of this skill, shows up on pop up
  public const string DESCRIPTION_LEVEL_5 = "Level 5: +2"; // The description of this skill, shows up on pop up
  
  public const Skill.Type TYPE = Skill.Type.PASSIVE; // the type of skill
  public const float COOLDOWN = 0f; // not needed
  public const int ENERGY = 0; // not needed
  public const int MAX_LEVEL = 5; // The maximum level that we can go to
  public const int REQUIRED_PLAYER_LEVEL = 1; // The minimum player level that we need before we can use this skill

  // Use this for initialization
  public SkillIncreaseSE() : base() {
  }

  void Start() {
	// Unity calls Start by name, so the base Start runs only through this call.
	base.Start();
    int energy = 0;
    // Looks up "IncreaseSE", not NAME. Totals per level are 75, 150, 275, 350 and 450, and any
    // other level adds nothing.
    switch (this._playerController.Player.PassiveSkills.GetSkillByName("IncreaseSE").Level_) {
      case (1):
        energy = 75;
        break;
      case (2):
        energy = 150;
        break;
      case (3):
        energy = 275;
        break;
      case (4):
        energy = 350;
        break;
      case (5):
        energy = 450;
        break;
    }
    // Adds to BonusSE rather than replacing it, and adds again on every Start.
    this._playerController.BonusSE += energy;
  }

  protected override void TimerAtZero() {
  }
  
  /// <summary>
  /// Get String Description - returns the string description of what this skill does based on level
  /// </summary>
  /// <returns>
  /// The description.
  /// </returns>
  public static string GetDescription () {
     PlayerController pCont = PlayerController.Instance;
     double bonusStartingEnergy = 0;

    // Uses the same level table as Start, read from the same "IncreaseSE" entry.
    SkillData skill = pCont.Player.PassiveSkills.GetSkillByName("IncreaseSE");
    switch (skill != null ? skill.Level_ : 0) {
      
      case (1):
        bonusStartingEnergy = 75;
        break;
      case (2):
        bonusStartingEnergy = 150;
        break;
      case (3):
        bonusStartingEnergy = 275;
        break;
      case (4):
        bonusStartingEnergy = 350;
        break;
      case (5):
        bonusStartingEnergy = 450;
        break;
    }
    return "Increases Starting Energy by " + (1 + bonusStartingEnergy) + ".";
  }

}
