/*
 * References another document by ID, type code and description, with an Attachment that carries
 * the content inline or by external reference. Any null part is omitted.
 */
using System;
using System.Xml.Serialization;

namespace QualaTro.Algor.EFaktura {
	public class AdditionalDocumentReference {
		[XmlElement(Namespace = Namespaces.Cbc, ElementName = "ID")]
		public ItemIdentification Id { get; set; }
		[XmlElement(Namespace = Namespaces.Cbc)]
		public DocumentTypeCode DocumentTypeCode { get; set; }
		[XmlElement(Namespace = Namespaces.Cbc)]
		public string DocumentDescription { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public Attachment Attachment { get; set; }
	}
}
