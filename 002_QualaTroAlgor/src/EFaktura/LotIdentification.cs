/*
 * A lot number and an expiry date; the date is always written, date-only.
 */
using System;
using System.Xml.Serialization;

namespace QualaTro.Algor.EFaktura {
	public class LotIdentification {
		[XmlElement(Namespace = Namespaces.Cbc)]
		public string LotNumberID { get; set; }
		[XmlElement(Namespace = Namespaces.Cbc, DataType = "date")]
		public DateTime ExpiryDate { get; set; }
	}
}
