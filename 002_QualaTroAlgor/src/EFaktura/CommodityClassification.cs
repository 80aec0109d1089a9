/*
 * Wraps one ItemClassificationCode; Item holds an array of these.
 */
using System;
using System.Xml.Serialization;

namespace QualaTro.Algor.EFaktura {
	public class CommodityClassification {
		[XmlElement(Namespace = Namespaces.Cbc)]
		public ItemClassificationCode ItemClassificationCode { get; set; }
	}
}
