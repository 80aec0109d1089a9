/*
 * Names a tax scheme by its identifier, written as cbc:ID.
 */
using System;
using System.Xml.Serialization;

namespace QualaTro.Algor.EFaktura {
	public class TaxScheme {
		[XmlElement(Namespace = Namespaces.Cbc, ElementName = "ID")]
		public ItemIdentification Id { get; set; }
	}
}
