/*
 * Names the receiving party through one PartyName.
 */
using System;
using System.Xml.Serialization;

namespace QualaTro.Algor.EFaktura {
	public class DeliveryParty {
		[XmlElement(Namespace = Namespaces.Cac)]
		public PartyName PartyName { get; set; }
	}
}
