/*
 * Records where and when goods were delivered: the actual date, a location, the receiving party
 * and the despatch origin.
 */
using System;
using System.Xml.Serialization;

namespace QualaTro.Algor.EFaktura {
	public class Delivery {
		/// <summary>
		/// A value type, so the date is written even if it was never set.
		/// </summary>
		[XmlElement(Namespace = Namespaces.Cbc, DataType = "date")]
		public DateTime ActualDeliveryDate { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public DeliveryLocation DeliveryLocation { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public DeliveryParty DeliveryParty { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public Despatch Despatch { get; set; }
	}
}
