/*
 * Describes a shipment by its ID, free-text information, gross weight and volume, consignment,
 * delivery and the handling units it is packed in.
 */
using System;
using System.Xml.Serialization;

namespace QualaTro.Algor.EFaktura {
	public class Shipment {
		[XmlElement(Namespace = Namespaces.Cbc, ElementName = "ID")]
		public ItemIdentification Id { get; set; }
		[XmlElement(Namespace = Namespaces.Cbc)]
		public string Information { get; set; }
		[XmlElement(Namespace = Namespaces.Cbc)]
		public Measure GrossWeightMeasure { get; set; }
		[XmlElement(Namespace = Namespaces.Cbc)]
		public Measure GrossVolumeMeasure { get; set; }
		/// <summary>
		/// An int is always serialised, so 0 is written when the value is not set; it is not
		/// computed from the TransportHandlingUnit array.
		/// </summary>
		[XmlElement(Namespace = Namespaces.Cbc)]
		public int TotalTransportHandlingUnitQuantity { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public Consignment Consignment { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public Delivery Delivery { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public TransportHandlingUnit[] TransportHandlingUnit { get; set; }
	}
}
