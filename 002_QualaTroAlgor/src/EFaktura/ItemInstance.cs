/*
 * One instance of an item: manufacture and best-before dates, a serial number and a lot. Both
 * dates are always written, date-only.
 */
using System;
using System.Xml.Serialization;

namespace QualaTro.Algor.EFaktura {
	public class ItemInstance {
		[XmlElement(Namespace = Namespaces.Cbc, DataType = "date")]
		public DateTime ManufactureDate { get; set; }
		[XmlElement(Namespace = Namespaces.Cbc, DataType = "date")]
		public DateTime BestBeforeDate { get; set; }
		[XmlElement(Namespace = Namespaces.Cbc)]
		public string SerialID { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public LotIdentification LotIdentification { get; set; }
	}
}
