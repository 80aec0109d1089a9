/*
 * Pairs an AttributeID string with a Measure value for one dimension.
 */
using System;
using System.Xml.Serialization;

namespace QualaTro.Algor.EFaktura {
	public class MeasurementDimension {
		[XmlElement(Namespace = Namespaces.Cbc)]
		public string AttributeID { get; set; }
		[XmlElement(Namespace = Namespaces.Cbc)]
		public Measure Measure { get; set; }
	}
}
