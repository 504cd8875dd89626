/*
 * Builds the tooltip naming the element that deals double damage to the current spirit, read from
 * its WEAKNESS member and capitalized the same way; NONE gives a fixed short text.
 */
using UnityEngine;

public class WeaknessDescription : ToolTipDescription
{
	public override string GetDescription() 
	{
		string weakness = WingedSakuraDefence.Instance.InvokeMember(WingedSakuraDefence.Instance.SpiritName + "Spirit", "WEAKNESS").ToString();
		if(weakness.Equals("NONE"))
		{
			return "No weakness.";
		}
		else
		{
			string upper = weakness.Substring(0, 1) + weakness.Substring(1).ToLower();
			return "Weak against: " + upper + 
				   "\nDouble damage received when hit by " + upper + ".";
		}
	}
}
