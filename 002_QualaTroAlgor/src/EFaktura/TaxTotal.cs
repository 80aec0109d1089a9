/*
 * Total tax amount with its per-category TaxSubtotal items, each written as its own sibling
 * element.
 */
using System;
using System.Xml.Serialization;

namespace QualaTro.Algor.EFaktura {
	public class TaxTotal {
		[XmlElement(Namespace = Namespaces.Cbc)]
		public Amount TaxAmount { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public TaxSubtotal[] TaxSubtotal { get; set; }
	}
}
