/*
 * Describes an item: its description and name, buyer, seller and standard identifiers, origin
 * country, any number of commodity classifications, its tax category and extra name-value
 * properties.
 */
using System;
using System.Xml.Serialization;

namespace QualaTro.Algor.EFaktura {
	public class Item {
		[XmlElement(Namespace = Namespaces.Cbc)]
		public string Description { get; set; }
		[XmlElement(Namespace = Namespaces.Cbc)]
		public string Name { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public BuyersItemIdentification BuyersItemIdentification { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public SellersItemIdentification SellersItemIdentification { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public StandardItemIdentification StandardItemIdentification { get; set; }
		/// <summary>
		/// Uses the Country type but is written under the element name OriginCountry.
		/// </summary>
		[XmlElement(Namespace = Namespaces.Cac)]
		public Country OriginCountry { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public CommodityClassification[] CommodityClassification { get; set; }
		/// <summary>
		/// Reuses TaxCategory, the same type AllowanceCharge uses, but it is written as
		/// ClassifiedTaxCategory.
		/// </summary>
		[XmlElement(Namespace = Namespaces.Cac)]
		public TaxCategory ClassifiedTaxCategory { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public AdditionalItemProperty[] AdditionalItemProperty { get; set; }
	}
}
