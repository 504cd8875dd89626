using System;
using System.Collections.Generic;
using System.Xml.Serialization;

/// <summary>
/// Class that represents a container to put a bunch of skilldata. This is a custom made class.
/// </summary>
public class SkillContainer
{
	/// <summary>
	/// SkillData list. A container to hold skill data.
	/// </summary>
	[XmlArray("Skills")]
	[XmlArrayItem("Skill")]
	public List<SkillData> SkillDataList_;

	/// <summary>
	/// Initializes a new instance of the <see cref="SkillContainer"/> class.
	/// </summary>
	public SkillContainer()
	{
		SkillDataList_ = new List<SkillData>();
	}

	/// <summary>
	/// Adds a new skill to the current container.
	/// </summary>
	/// <param name="skill_">Skill.</param>
	public void AddNewSkillToContainer(SkillData skill_)
	{
		SkillDataList_.Add(skill_);
	}
	
	/// <summary>
	/// Gets the skill by its name.
	/// </summary>
	/// <returns>The skill by name.</returns>
	/// <param name="skillName_">skill name.</param>
	public SkillData GetSkillByName(string skillName_)
	{
		SkillData skillData = SkillDataList_.Find(delegate(SkillData tempSkill_){
			// The static Equals also accepts null names. Find returns null when no skill matches.
			return Equals(tempSkill_.Name_, skillName_);	
		});
		return skillData;
	}
	
	/// <summary>
	/// Resets all skills in the container.
	/// </summary>
	/// <returns>The all points.</returns>
	public int ResetAllPoints() 
	{
		// Returns the sum of levels before zeroing them. Levels 3 and 2 return 5 and both become
		// 0.
		int totalPoints = 0;
		foreach(SkillData skillData in SkillDataList_)
		{
			totalPoints += skillData.Level_;
			skillData.Level_ = 0;
		}
		return totalPoints;
	}

	/// <summary>
	/// Swaps the element.
	/// </summary>
	/// <returns><c>true</c>, if element was swaped, <c>false</c> otherwise.</returns>
	/// <param name="indexToSwapWith_">Index to swap with.</param>
	/// <param name="nameOfSkillInitiatingTheSwap_">Name of skill initiating the swap.</param>
	public bool SwapElement(int indexToSwapWith_, string nameOfSkillInitiatingTheSwap_)
	{
		// indexToSwapWith_ is not range-checked. An unknown name leaves the list unchanged and
		// returns false.
		int skillIndex = -1;

		for(int i = 0; i < SkillDataList_.Count; ++i)
		{
			if (SkillDataList_[i].Name_.Equals(nameOfSkillInitiatingTheSwap_))
			{
				skillIndex = i;
				break;
			}
		}

		if (skillIndex != -1)
		{
			SkillData tempSkillData = SkillDataList_[indexToSwapWith_];

			SkillDataList_[indexToSwapWith_] = SkillDataList_[skillIndex];
			SkillDataList_[skillIndex] = tempSkillData;
			return true;
		}
		return false;
	}

	/// <summary>
	/// Adds to another container.
	/// </summary>
	/// <returns><c>true</c>, if to another container was added, <c>false</c> otherwise.</returns>
	/// <param name="containerToAdd_">Container to add.</param>
	/// <param name="skillName">Skill name.</param>
	/// <param name="indexPosition_">Index position.</param>
	public bool AddToAnotherContainer(SkillContainer containerToAdd_, string skillName, int indexPosition_)
	{
		SkillData skillDataToAdd = SkillDataList_.Find(delegate(SkillData tempSkillData_){
			return Equals(tempSkillData_.Name_, skillName);
		});

		if (skillDataToAdd != null)
		{
			// Only removes a skill from the container but not insert to anywhere. This is specific for active spirit container.
			if (indexPosition_ == -1)
			{
				// Add to another container before removing it from the current container.
				containerToAdd_.AddNewSkillToContainer(skillDataToAdd);
				
				// Inserts a new skill data in the place where skillDataToAdd was first located. And remove it.
				SkillDataList_.Insert(SkillDataList_.IndexOf(skillDataToAdd), new SkillData("Empty"));
				SkillDataList_.Remove(skillDataToAdd);
				return true;
			}

			// Inserts skill data to another container at a specific index.
			containerToAdd_.SkillDataList_.Insert(indexPosition_, skillDataToAdd);

			// If the element after the index is not empty, add it to the current container.
			if(!containerToAdd_.SkillDataList_[indexPosition_ + 1].Name_.Equals("Empty"))
			{
				AddNewSkillToContainer(containerToAdd_.SkillDataList_[indexPosition_ + 1]);
			}
			containerToAdd_.SkillDataList_.RemoveAt(indexPosition_ + 1);
			SkillDataList_.Remove(skillDataToAdd);
			return true;
		}
		return false;
	}
}
