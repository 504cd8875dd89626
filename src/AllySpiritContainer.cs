/*
 * Keeps an ordered, XML-serialized list of ally spirits and moves spirits between two such lists
 * by name. Slots are positional: "Empty" entries fill gaps so that a spirit can sit at a chosen
 * index.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml.Serialization;
using System;

public class AllySpiritContainer
{
	[XmlArrayAttribute("Ally_Spirits")]
	[XmlArrayItemAttribute("Ally_Spirit")]
	public List<AllySpirit> AllySpiritList_;
	
	public AllySpiritContainer()
	{
		AllySpiritList_ = new List<AllySpirit>();
	}
	
	public void AddToAllySpiritContainer(AllySpirit allySpirit_)
	{
		AllySpiritList_.Add(allySpirit_);
	}
	
	/// <summary>
	/// Finds the first spirit whose name contains the given text (a substring match, not an exact
	/// one) and swaps it with the entry at indexToSwapWith_. Returns false if nothing matches. An
	/// out-of-range index throws ArgumentOutOfRangeException.
	/// </summary>
	public bool SwapElement(int indexToSwapWith_, string nameOfSpiritInitiatingTheSwap_)
	{
		int indexSpirit_ = -1;
		for (int index = 0; index < AllySpiritList_.Count; index++)
		{
			if (AllySpiritList_[index].Name_.Contains(nameOfSpiritInitiatingTheSwap_))
			{
				indexSpirit_ = index;
				break;
			}
		}
		
		if (indexSpirit_ != -1)
		{
			AllySpirit temp = AllySpiritList_[indexToSwapWith_];
			AllySpiritList_[indexToSwapWith_] = AllySpiritList_[indexSpirit_];
			AllySpiritList_[indexSpirit_] = temp;
			return true;
		}
		
		return false;
	}
	
	/// <summary>
	/// Exact name match; returns null when no spirit matches.
	/// </summary>
	public AllySpirit GetSpiritByName(string nameOfSpirit_)
	{
		AllySpirit TheAllySpirit = AllySpiritList_.Find(
			delegate(AllySpirit tempAllySpirit_) { return Equals(tempAllySpirit_.Name_, nameOfSpirit_); });
		
		return TheAllySpirit;
	}
	
	/// <summary>
	/// Moves the named spirit into containerToAdd_. An index of -1 appends it. An existing index
	/// replaces that entry, and a displaced spirit that is not Empty comes back here. A larger
	/// index pads with Empty entries first. Example: target [A, Empty, B] at index 1 becomes [A, X,
	/// Empty, B] on insert; the Empty is dropped, leaving [A, X, B].
	/// </summary>
	public bool AddToAnotherContainer(AllySpiritContainer containerToAdd_, string nameOfSpirit_, int indexPosition_)
	{
		AllySpirit TheAllySpirit = AllySpiritList_.Find(
			delegate(AllySpirit tempAllySpirit_) { return Equals(tempAllySpirit_.Name_, nameOfSpirit_); });

		if (TheAllySpirit != null)
		{
			if (indexPosition_ == -1)
			{
				containerToAdd_.AddToAllySpiritContainer(TheAllySpirit);
				AllySpiritList_.Remove(TheAllySpirit);
				return true;
			}
			else
			{					
				int theCountOfAllySpirit = containerToAdd_.AllySpiritList_.Count;
				
				if(theCountOfAllySpirit > indexPosition_)
				{
					containerToAdd_.AllySpiritList_.Insert(indexPosition_, TheAllySpirit);
					if (!containerToAdd_.AllySpiritList_[indexPosition_ + 1].Name_.Contains("Empty"))
						AddToAllySpiritContainer(containerToAdd_.AllySpiritList_[indexPosition_ + 1]);
					containerToAdd_.AllySpiritList_.RemoveAt(indexPosition_ + 1);
		
					AllySpiritList_.Remove(TheAllySpirit);
					return true;
				}
				else
				{
					for (int i = theCountOfAllySpirit; i < indexPosition_; i++)
					{
						containerToAdd_.AllySpiritList_.Add(new AllySpirit("Empty"));
					}
					
					containerToAdd_.AllySpiritList_.Add(TheAllySpirit);
                    AllySpiritList_.Remove(TheAllySpirit);
					return true;
				}
			}
			
		}
		return false;
	}
}
