/*
 * Payment mandate shape that uses the standard UBL basic and aggregate namespaces instead of the
 * extended ones used by the Pl classes.
 */
using System.Xml.Serialization;

namespace QualaTro.Algor.EFaktura {
	public class PaymentMandate {
		/// <summary>
		/// Reuses ItemIdentification, so the mandate ID carries text plus a schemeID attribute.
		/// </summary>
		[XmlElement(Namespace = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2", ElementName = "ID")]
		public ItemIdentification Id { get; set; }
		[XmlElement(Namespace = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2")]
		public PayerFinancialAccount PayerFinancialAccount { get; set; }

	}
}
