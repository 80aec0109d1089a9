/*
 * Hazard data for an item: a UNDGCode and a HazardClassID, both strings.
 */
using System;
using System.Xml.Serialization;

namespace QualaTro.Algor.EFaktura {
	public class HazardousItem {
		[XmlElement(Namespace = Namespaces.Cbc)]
		public string UNDGCode { get; set; }
		[XmlElement(Namespace = Namespaces.Cbc)]
		public string HazardClassID { get; set; }
	}
}
