using System;
using System.Xml.Serialization;

namespace QualaTro.Algor.EFaktura {
	/// <summary>
	/// A seller or despatch supplier party of an order or advice, holding the party itself.
	/// </summary>
	public class SupplierParty {
		[XmlElement(Namespace = Namespaces.Cac)]
		public Party Party { get; set; }
	}
}
