/*
 * Builds the element tooltip from the current spirit's ELEMENT member: NONE gives "No element.",
 * otherwise FIRE, for example, appears as "Fire".
 */
using UnityEngine;

public class ElementDescription : ToolTipDescription
{
	public override string GetDescription() 
	{
		string element = WingedSakuraDefence.Instance.InvokeMember(WingedSakuraDefence.Instance.SpiritName + "Spirit", "ELEMENT").ToString();
		if(element.Equals("NONE"))
		{
			return "No element.";
		}
		else
		{
			string upper = element.Substring(0, 1) + element.Substring(1).ToLower();
			return "Element: " + upper +
				   "\nAbsorbs all " + upper + " damage.";
		}
	}
}
