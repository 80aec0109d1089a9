/*
 * A free-form name and value pair, both plain strings written in Namespaces.Cbc.
 */
using System;
using System.Xml.Serialization;

namespace QualaTro.Algor.EFaktura {
	public class AdditionalItemProperty {
		[XmlElement(Namespace = Namespaces.Cbc)]
		public string Name { get; set; }
		[XmlElement(Namespace = Namespaces.Cbc)]
		public string Value { get; set; }
	}
}
