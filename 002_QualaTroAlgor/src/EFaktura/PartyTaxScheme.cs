/*
 * Links a party's tax registration number, written as cbc:CompanyID, to the TaxScheme it belongs
 * to.
 */
using System;
using System.Xml.Serialization;

namespace QualaTro.Algor.EFaktura {
	public class PartyTaxScheme {
		[XmlElement(Namespace = Namespaces.Cbc, ElementName = "CompanyID")]
		public string CompanyId { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public TaxScheme TaxScheme { get; set; }
	}
}
