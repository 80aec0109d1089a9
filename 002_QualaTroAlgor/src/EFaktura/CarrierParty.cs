/*
 * Names the carrier through a PartyName and an optional Person; either is omitted when null.
 */
using System;
using System.Xml.Serialization;

namespace QualaTro.Algor.EFaktura {
	public class CarrierParty {
		[XmlElement(Namespace = Namespaces.Cac)]
		public PartyName PartyName { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public Person Person { get; set; }
	}
}
