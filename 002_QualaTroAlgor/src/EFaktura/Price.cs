/*
 * Unit price of an item: the amount, the base quantity it is quoted for, and an optional allowance
 * or charge on that price.
 */
using System;
using System.Xml.Serialization;

namespace QualaTro.Algor.EFaktura {
	public class Price {
		[XmlElement(Namespace = Namespaces.Cbc)]
		public Amount PriceAmount { get; set; }
		[XmlElement(Namespace = Namespaces.Cbc)]
		public Quantity BaseQuantity { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public AllowanceCharge AllowanceCharge { get; set; }
	}
}
