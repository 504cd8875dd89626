using System;
using System.Xml.Serialization;

/// <summary>
/// Class that contains entrance data for an entrance _name. This is a custom class.
/// </summary>
public class EntranceData
{
	/// <summary>
	/// The name of the entrance.
	/// </summary>
	public string Name;
	
	/// <summary>
	/// An array of boolean. Data for challenges, level, and entrance completion.
	/// </summary>
	public bool[][] BlossomData;
	
	/// <summary>
	/// Array of bool that contains whether we've beaten the level or not in any modes.
	/// </summary>
	public bool[] LevelCompleted;
	
	/// <summary>
	/// Whether the entrance is unlocked or not.
	/// </summary>
	public bool IsEntranceUnlocked;
	
	/// <summary>
	/// How to get data dimensions for BlossomData.
	/// </summary>
	protected string[,] _blossomHowToGetData;
	
	private static readonly string[] HOW_TO_GET_TEXTS = { "Beat the level on Normal Mode", "Beat the level on Hard Mode", "Beat the level on Insane Mode", "No leaks on Normal Mode" };
	
	/// <summary>
	/// Initializes a new instance of the <see cref="EntranceData"/> class.
	/// </summary>
	public EntranceData(){}
	
	/// <summary>
	/// Initializes a new instance of the <see cref="EntranceData"/> class.
	/// </summary>
	/// <param name="name">Name.</param>
	/// <param name="levels">Levels.</param>
	/// <param name="blossoms">Blossoms.</param>
	public EntranceData(string name, int levels, int blossoms)
	{
		//initialize data.
		this.Name = name;
		// BlossomData is [level][challenge] with 0-based levels; LevelCompleted has one entry per
		// level.
		BlossomData = new bool[levels][];
		LevelCompleted = new bool[levels];

		for(int i = 0; i < levels; ++i)
		{
			BlossomData[i] = new bool[blossoms];
			LevelCompleted[i] = false;
			for(int j = 0; j < blossoms; ++j)
			{
				BlossomData[i][j] = false;
			}
		}
		// Setup conditions for unlocking certain challenges.
		BuildHowToGetData();
	}

	/// <summary>
	/// Sets the level to complete.
	/// </summary>
	/// <param name="level">Level.</param>
	/// <param name="mode">Mode.</param>
	/// <param name="leaked">If set to <c>true</c> leaked.</param>
	public void SetLevelComplete(int level, Modes.LevelModes mode, bool leaked)
	{
		// level is 1-based here, while the query methods below take 0-based indexes. Zero or
		// negative levels are ignored; SetLevelComplete(1, ...) writes index 0.
		if(level > 0)
		{
			LevelCompleted[level - 1] = true;
			
			// The game mode played isn't normal but we're changing some data in normal.
			if(mode == Modes.LevelModes.Normal)
			{
				BlossomData[level - 1][0] = true;
				if(!leaked)
				{
					BlossomData[level - 1][3] = true;
				}
			}
			else if(mode == Modes.LevelModes.Hard)
			{
				BlossomData[level - 1][0] = true;
				BlossomData[level - 1][1] = true;
				if(!leaked)
				{
					BlossomData[level - 1][3] = true;
				}
			}
			else if(mode == Modes.LevelModes.Insane)
			{
				BlossomData[level - 1][0] = true;
				BlossomData[level - 1][1] = true;
				BlossomData[level - 1][2] = true;
				if(!leaked)
				{
					BlossomData[level - 1][3] = true;
				}
			}
		}
	}
	
	/// <summary>
	/// Gets the number of levels completed.
	/// </summary>
	/// <returns>The number of levels completed.</returns>
	public int GetNumberOfLevelsCompleted()
	{
		int num = 0;
		foreach(bool levelCompleted in LevelCompleted)
		{
			if(levelCompleted)
			{
				++num;
			}
		}
		return num;
	}
	
	/// <summary>
	/// Gets the number of blossoms had been unlocked.
	/// </summary>
	/// <returns>The number of blossoms had been unlocked.</returns>
	public int GetNumberOfBlossomsUnlocked()
	{
		int count = 0;
		for(int i = 0; i < BlossomData.GetLength(0); ++i)
		{
			for(int j = 0; j < BlossomData[i].GetLength(0); ++j)
			{
				if(BlossomData[i][j])
				{
					++count;
				}
			}
		}
		return count;
	}
	
	/// <summary>
	/// Gets the level of the entrance complete percentage.
	/// </summary>
	/// <returns>The entrance complete percent.</returns>
	public int GetEntranceCompletePercent()
	{
		// Level clears and blossom flags are counted together, then truncated to an int. With 3
		// levels × 4 blossoms, max is 3 + 12 = 15. One level beaten on Hard with leaks gives 1 + 2
		// = 3, which is 20%.
		float tempCount = GetNumberOfLevelsCompleted();
		float maxCount = LevelCompleted.Length;
		for(int i = 0; i < BlossomData.GetLength(0); ++i)
		{
			for(int j = 0; j < BlossomData[i].GetLength(0); ++j)
			{
				if(BlossomData[i][j])
				{
					++tempCount;
				}
				++maxCount;
			}
		}
		return (int)((tempCount/maxCount)*100);
	}
	
	/// <summary>
	/// Determines whether the specified Entrance's level is completed.
	/// </summary>
	/// <returns><c>true</c> if this instance is level completed the specified level; otherwise, <c>false</c>.</returns>
	/// <param name="level">Level.</param>
	public bool IsLevelCompleted(int level)
	{
		// 0-based index with no bounds check.
		return LevelCompleted[level];
	}
	
	/// <summary>
	/// Determines whether the specified level's challenge is completed.
	/// </summary>
	/// <returns><c>true</c> if this instance is challenge complete the specified level challenge; otherwise, <c>false</c>.</returns>
	/// <param name="level">Level.</param>
	/// <param name="challenge">Challenge.</param>
	public bool IsChallengeComplete(int level, int challenge)
	{
		return BlossomData[level][challenge];
	}
	
	/// <summary>
	/// Gets the challenges data for a level.
	/// </summary>
	/// <returns>The challenges data for a level.</returns>
	/// <param name="level">The level of the entrance.</param>
	public bool[] GetChallengesDataForALevel(int level)
	{
		// Always copies the first four columns into a new array, so callers cannot change the
		// stored flags through it.
		bool[] tempData = new bool[4];
		for(int i = 0; i < 4; ++i)
		{
			tempData[i] = BlossomData[level][i];
		}
		return tempData;
	}
	
	/// <summary>
	/// Determines whether the entrance level is normal complete.
	/// </summary>
	/// <returns><c>true</c> if this instance is normal complete the specified level; otherwise, <c>false</c>.</returns>
	/// <param name="level">Level.</param>
	public bool IsNormalComplete(int level)
	{
		return BlossomData[level][0];
	}
	
	/// <summary>
	/// Determines whether the entrance level is hard complete.
	/// </summary>
	/// <returns><c>true</c> if this instance is hard complete the specified level; otherwise, <c>false</c>.</returns>
	/// <param name="level">Level.</param>
	public bool IsHardComplete(int level)
	{
		return BlossomData[level][1];
	}
	
	/// <summary>
	/// Determines whether the entrance level is insane complete.
	/// </summary>
	/// <returns><c>true</c> if this instance is insane complete the specified level; otherwise, <c>false</c>.</returns>
	/// <param name="level">Level.</param>
	public bool IsInsaneComplete(int level)
	{
		return BlossomData[level][2];
	}
	
	/// <summary>
	/// Gets the way of how to unlock the specified entrance level's challenge.
	/// </summary>
	/// <returns>The way of how to unlock.</returns>
	/// <param name="entranceLevel">Entrance level.</param>
	/// <param name="challenge">Challenge.</param>
	public string GetHowToUnlock(int entranceLevel, int challenge)
	{
		// The serializer does not keep the text array, so a loaded entrance builds it here.
		if(_blossomHowToGetData == null)
			BuildHowToGetData();
		if(_blossomHowToGetData[entranceLevel, challenge] != null)
			return _blossomHowToGetData[entranceLevel, challenge];
		return "Null";
	}
	
	private void BuildHowToGetData()
	{
		int levels = BlossomData != null ? BlossomData.Length : 0;
		int blossoms = levels > 0 && BlossomData[0] != null ? BlossomData[0].Length : 0;
		_blossomHowToGetData = new string[levels, blossoms];
		for(int i = 0; i < levels; ++i)
			for(int j = 0; j < blossoms && j < HOW_TO_GET_TEXTS.Length; ++j)
				_blossomHowToGetData[i, j] = HOW_TO_GET_TEXTS[j];
	}
	
	/// <summary>
	/// Placeholder for printing the data; does nothing.
	/// </summary>
	public void PrintData()
	{
	}
}
