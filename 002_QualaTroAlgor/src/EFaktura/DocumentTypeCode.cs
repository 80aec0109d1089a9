/*
 * Holds an integer document type code written as its XML element's text content.
 */
using System.Xml.Serialization;

namespace QualaTro.Algor.EFaktura {
	public class DocumentTypeCode {
		[XmlText]
		public int Code { get; set; }
	}
}
