using System;
using System.Xml.Serialization;

namespace QualaTro.Algor.EFaktura {
	/// <summary>
	/// A buyer, delivery or originator customer party of an order or advice, holding the party itself.
	/// </summary>
	public class CustomerParty {
		[XmlElement(Namespace = Namespaces.Cac)]
		public Party Party { get; set; }
	}
}
