using System;
using System.Xml.Serialization;

namespace QualaTro.Algor.EFaktura {
	/// <summary>
	/// The despatch part of a delivery: where the goods are sent from.
	/// </summary>
	public class Despatch {
		[XmlElement(Namespace = Namespaces.Cac)]
		public Address DespatchAddress { get; set; }
	}
}
