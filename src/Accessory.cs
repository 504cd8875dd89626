using System.Xml.Serialization;

/// <summary>
/// <see cref="Accessory"/> extends <see cref="Equipment"/>
/// </summary>
[XmlInclude(typeof(AlistairCapeItem))]
[XmlInclude(typeof(AlistairCrownItem))]
[XmlInclude(typeof(HeadbandItem))]
[XmlInclude(typeof(ElementalRingItem))]
[XmlInclude(typeof(SilverBraceletItem))]
[XmlInclude(typeof(CeciliaDressItem))]
[XmlInclude(typeof(SilverNecklaceItem))]
[XmlInclude(typeof(SilverRing))]
[XmlInclude(typeof(CeciliaWingItem))]
[XmlInclude(typeof(ElementalBraceletItem))]
[XmlInclude(typeof(GrimReaperRobe))]
[XmlInclude(typeof(ElementalNecklaceItem))]
public abstract class Accessory : Equipment {
	/// <summary>
	/// Initializes a new instance of the <see cref="Accessory"/> class.
	/// </summary>
	protected Accessory() : base()
	{

	}
}
