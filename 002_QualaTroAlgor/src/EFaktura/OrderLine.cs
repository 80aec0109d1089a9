/*
 * One order line: an optional text note in Cbc and the ordered item as a Cac LineItem.
 */
using System;
using System.Xml.Serialization;

namespace QualaTro.Algor.EFaktura {
	public class OrderLine {
		[XmlElement(Namespace = Namespaces.Cbc)]
		public string Note { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public LineItem LineItem { get; set; }
	}
}
