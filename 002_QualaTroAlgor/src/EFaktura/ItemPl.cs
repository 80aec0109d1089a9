/*
 * Describes an invoice line's item for XML serialization. The description and name are simple
 * strings in the extended basic-components namespace. The identifications, origin country,
 * classifications, tax category and extra properties are nested aggregates. Several types use an
 * identifier made of text plus a schemeID attribute.
 */
using System.Xml.Serialization;

namespace QualaTro.Algor.EFaktura {
	public class ItemPl {
		[XmlElement(Namespace = "urn:pl:extended:CommonBasicComponents-2")]
		public string Description { get; set; }
		[XmlElement(Namespace = "urn:pl:extended:CommonBasicComponents-2")]
		public string Name { get; set; }
		[XmlElement(Namespace = "urn:pl:extended:CommonAggregateComponents-2")]
		public BuyersItemIdentificationPl BuyersItemIdentification { get; set; }
		[XmlElement(Namespace = "urn:pl:extended:CommonAggregateComponents-2")]
		public SellersItemIdentificationPl SellersItemIdentification { get; set; }
		[XmlElement(Namespace = "urn:pl:extended:CommonAggregateComponents-2")]
		public StandardItemIdentificationPl StandardItemIdentification { get; set; }
		[XmlElement(Namespace = "urn:pl:extended:CommonAggregateComponents-2")]
		public CountryPl OriginCountry { get; set; }
		/// <summary>
		/// Each classification is written as a separate repeated element with no wrapper element,
		/// and an empty array writes none.
		/// </summary>
		[XmlElement(Namespace = "urn:pl:extended:CommonAggregateComponents-2")]
		public CommodityClassificationPl[] CommodityClassification { get; set; }
		[XmlElement(Namespace = "urn:pl:extended:CommonAggregateComponents-2")]
		public TaxCategoryPl ClassifiedTaxCategory { get; set; }
		/// <summary>
		/// Extra properties also repeat as flat sibling elements.
		/// </summary>
		[XmlElement(Namespace = "urn:pl:extended:CommonAggregateComponents-2")]
		public AdditionalItemPropertyPl[] AdditionalItemProperty { get; set; }
	}
}
