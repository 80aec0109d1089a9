/*
 * One tax breakdown: the taxable base and the tax on it, both Amount values, under the TaxCategory
 * that applies to them.
 */
using System;
using System.Xml.Serialization;

namespace QualaTro.Algor.EFaktura {
	public class TaxSubtotal {
		[XmlElement(Namespace = Namespaces.Cbc)]
		public Amount TaxableAmount { get; set; }
		[XmlElement(Namespace = Namespaces.Cbc)]
		public Amount TaxAmount { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public TaxCategory TaxCategory { get; set; }
	}
}
