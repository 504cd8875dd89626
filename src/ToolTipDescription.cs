/*
 * Base for tooltip components; each subclass supplies the text to show.
 */
using UnityEngine;

public abstract class ToolTipDescription : MonoBehaviour 
{
	public abstract string GetDescription();
}
