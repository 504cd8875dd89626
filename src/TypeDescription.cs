/*
 * Builds the type tooltip from the current spirit's SPIRIT_TYPE member, with only its first letter
 * kept uppercase, followed by its SPECIAL text on a new line.
 */
using UnityEngine;

public class TypeDescription : ToolTipDescription
{
	public override string GetDescription() 
	{
		string type = WingedSakuraDefence.Instance.InvokeMember(WingedSakuraDefence.Instance.SpiritName + "Spirit", "SPIRIT_TYPE").ToString();
		string upper = type.Substring(0, 1) + type.Substring(1).ToLower();
		string special = WingedSakuraDefence.Instance.InvokeMember(WingedSakuraDefence.Instance.SpiritName + "Spirit", "SPECIAL").ToString();
		return "Type: " + upper + "\n" + special;
	}
}
