/*
 * Legal registration data of a party as three text elements; a null string leaves its element out.
 */
using System;
using System.Xml.Serialization;

namespace QualaTro.Algor.EFaktura {
	public class PartyLegalEntity {
		[XmlElement(Namespace = Namespaces.Cbc)]
		public string RegistrationName { get; set; }
		[XmlElement(Namespace = Namespaces.Cbc)]
		public string CompanyID { get; set; }
		[XmlElement(Namespace = Namespaces.Cbc)]
		public string CompanyLegalForm { get; set; }
	}
}
