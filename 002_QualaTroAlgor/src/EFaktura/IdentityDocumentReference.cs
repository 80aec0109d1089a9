/*
 * Refers to an identity document by its ID and a free-text document type.
 */
using System.Xml.Serialization;

namespace QualaTro.Algor.EFaktura {
	public class IdentityDocumentReference {
		[XmlElement(Namespace = Namespaces.Cbc, ElementName = "ID")]
		public ItemIdentification Id { get; set; }
		[XmlElement(Namespace = Namespaces.Cbc)]
		public string DocumentType { get; set; }
	}
}
