/*
 * A payee described only by identification, name and legal entity, reusing Party's part types but
 * with no endpoint, address or contact.
 */
using System;
using System.Xml.Serialization;

namespace QualaTro.Algor.EFaktura {
	public class PayeeParty {
		[XmlElement(Namespace = Namespaces.Cac)]
		public PartyIdentification PartyIdentification { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public PartyName PartyName { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public PartyLegalEntity PartyLegalEntity { get; set; }
	}
}
