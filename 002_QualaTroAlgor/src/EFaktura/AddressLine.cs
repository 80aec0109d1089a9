/*
 * Wraps one free-text address line, written as a Line element.
 */
using System;
using System.Xml.Serialization;

namespace QualaTro.Algor.EFaktura {
	public class AddressLine {
		[XmlElement(Namespace = Namespaces.Cbc)]
		public string Line { get; set; }
	}
}
