/*
 * Carries document content either inline as a binary object or through an ExternalReference; a
 * null one is left out.
 */
using System;
using System.Xml.Serialization;

namespace QualaTro.Algor.EFaktura {
	public class Attachment {
		[XmlElement(Namespace = Namespaces.Cbc)]
		public EmbeddedDocumentBinaryObject EmbeddedDocumentBinaryObject { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public ExternalReference ExternalReference { get; set; }
	}
}
