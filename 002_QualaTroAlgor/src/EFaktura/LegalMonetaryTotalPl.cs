/*
 * Groups the invoice's document-level monetary totals. Each total is an Amount element in the
 * extended basic-components namespace. The class only holds values, so callers must fill in every
 * figure and keep them consistent with one another. XmlSerializer leaves out any total that is
 * null.
 */
using System.Xml.Serialization;

namespace QualaTro.Algor.EFaktura {
	public class LegalMonetaryTotalPl {
		[XmlElement(Namespace = "urn:pl:extended:CommonBasicComponents-2")]
		public Amount LineExtensionAmount { get; set; }
		[XmlElement(Namespace = "urn:pl:extended:CommonBasicComponents-2")]
		public Amount TaxExclusiveAmount { get; set; }
		[XmlElement(Namespace = "urn:pl:extended:CommonBasicComponents-2")]
		public Amount TaxInclusiveAmount { get; set; }
		[XmlElement(Namespace = "urn:pl:extended:CommonBasicComponents-2")]
		public Amount AllowanceTotalAmount { get; set; }
		[XmlElement(Namespace = "urn:pl:extended:CommonBasicComponents-2")]
		public Amount ChargeTotalAmount { get; set; }
		[XmlElement(Namespace = "urn:pl:extended:CommonBasicComponents-2")]
		public Amount PrepaidAmount { get; set; }
		[XmlElement(Namespace = "urn:pl:extended:CommonBasicComponents-2")]
		public Amount PayableRoundingAmount { get; set; }
		[XmlElement(Namespace = "urn:pl:extended:CommonBasicComponents-2")]
		public Amount PayableAmount { get; set; }
	}
}
