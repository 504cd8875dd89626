/*
 * Declares the Elements enumeration; None is its first member and default value.
 */
using UnityEngine;
using System.Xml.Serialization;

public class WSDElements
{

    public enum Elements
    {
        None, Fire, Water, Lightning, Wind, Dark
    }
}
