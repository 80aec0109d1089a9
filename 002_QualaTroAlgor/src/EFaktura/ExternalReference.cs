/*
 * Holds a URI string, written under the element name URI.
 */
using System;
using System.Xml.Serialization;

namespace QualaTro.Algor.EFaktura {
	public class ExternalReference {
		[XmlElement(Namespace = Namespaces.Cbc, ElementName = "URI")]
		public string Uri { get; set; }
	}
}
