/// <summary>
/// Holds one skill's Name_ and Level_. UpgradeSkill caps Level_ at the MAX_LEVEL that
/// WingedSakuraDefence.Instance.InvokeMember returns for the type name "Skill" + Name_, such as
/// "SkillEnergyKill". DecreaseSkill stops at 0. Both report whether Level_ changed.
/// </summary>
public class SkillData
{
	public string Name_;
	public int Level_;
	
	public SkillData () {}	
	
	public SkillData (string name)	{
		Name_ = name;
		Level_ = 1;
	}
	
	public SkillData (string name, int level) {
		Name_ = name;
		Level_ = level;
	}
	
	public bool UpgradeSkill () {
		if (Level_ < (int)WingedSakuraDefence.Instance.InvokeMember("Skill" + Name_, "MAX_LEVEL")) {
			Level_++;
			return true;
		}
		
		return false;
	}
	
	public bool DecreaseSkill () {
		if (Level_ > 0) {
			Level_--;
			return true;
		}
		
		return false;
	}
	
	public int GetMaxLevel () {
		return (int)WingedSakuraDefence.Instance.InvokeMember("Skill" + Name_, "MAX_LEVEL");
	}
	
	public string GetQuickToolTipInfo () {
		return ((WingedSakuraDefence.Instance.InvokeMethod("Skill" + Name_, "GetQuickToolTipInfo", null)).ToString());
	}
}
