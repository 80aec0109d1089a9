/*
 * Wraps a party's name so it is written as cbc:Name inside its aggregate.
 */
using System;
using System.Xml.Serialization;

namespace QualaTro.Algor.EFaktura {
	public class PartyName {
		[XmlElement(Namespace = Namespaces.Cbc)]
		public string Name { get; set; }
	}
}
