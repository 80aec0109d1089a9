/*
 * A package or other handling unit of a shipment: its ID, type code, shipping marks and measured
 * dimension.
 */
using System;
using System.Xml.Serialization;

namespace QualaTro.Algor.EFaktura {
	public class TransportHandlingUnit {
		[XmlElement(Namespace = Namespaces.Cbc, ElementName = "ID")]
		public ItemIdentification Id { get; set; }
		[XmlElement(Namespace = Namespaces.Cbc)]
		public string TransportHandlingUnitTypeCode { get; set; }
		/// <summary>
		/// A bool is always serialised, so false is written whenever the indicator is not set.
		/// </summary>
		[XmlElement(Namespace = Namespaces.Cbc)]
		public bool HazardousRiskIndicator { get; set; }
		[XmlElement(Namespace = Namespaces.Cbc)]
		public string ShippingMarks { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public MeasurementDimension MeasurementDimension { get; set; }
	}
}
