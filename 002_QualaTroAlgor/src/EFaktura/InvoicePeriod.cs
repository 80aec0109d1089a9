using System;
using System.Xml.Serialization;

namespace QualaTro.Algor.EFaktura {
	/// <summary>
	/// A start date, an end date and a description code; both dates are written date-only, even
	/// when unset.
	/// </summary>
	public class InvoicePeriod {
		[XmlElement(Namespace = Namespaces.Cbc, DataType = "date")]
		public DateTime StartDate { get; set; }
		[XmlElement(Namespace = Namespaces.Cbc, DataType = "date")]
		public DateTime EndDate { get; set; }
		[XmlElement(Namespace = Namespaces.Cbc)]
		public string DescriptionCode { get; set; }
	}
}
