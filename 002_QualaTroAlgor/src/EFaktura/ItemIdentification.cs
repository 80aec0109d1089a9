/*
 * Pairs an identifier written as element text with an optional schemeID attribute.
 */
using System.Xml.Serialization;

namespace QualaTro.Algor.EFaktura {
	public class ItemIdentification {
		[XmlText]
		public string Id { get; set; }
		[XmlAttribute(AttributeName = "schemeID")]
		public string SchemeId { get; set; }
	}
}
