/*
 * A tax representative party described only by name, postal address and tax scheme, reusing
 * Party's part types.
 */
using System;
using System.Xml.Serialization;

namespace QualaTro.Algor.EFaktura {
	public class TaxRepresentativeParty {
		[XmlElement(Namespace = Namespaces.Cac)]
		public PartyName PartyName { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public Address PostalAddress { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public PartyTaxScheme PartyTaxScheme { get; set; }
	}
}
