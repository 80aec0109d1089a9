using System;
using System.Xml.Serialization;

namespace QualaTro.Algor.EFaktura {
	/// <summary>
	/// Tax category in the UBL namespaces. As in TaxCategoryPl, decimal.MinValue marks Percent as
	/// not set, and the Percent element is then left out.
	/// </summary>
	public class TaxCategory {
		public TaxCategory() {
			this.Percent = decimal.MinValue;
		}
		[XmlElement(Namespace = Namespaces.Cbc, ElementName = "ID")]
		public ItemIdentification Id { get; set; }
		[XmlElement(Namespace = Namespaces.Cbc)]
		public decimal Percent { get; set; }
		[XmlIgnore]
		public bool PercentSpecified => this.Percent > decimal.MinValue;
		[XmlElement(Namespace = Namespaces.Cbc)]
		public string TaxExemptionReasonCode { get; set; }
		[XmlElement(Namespace = Namespaces.Cbc)]
		public string TaxExemptionReason { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public TaxScheme TaxScheme { get; set; }
	}
}
