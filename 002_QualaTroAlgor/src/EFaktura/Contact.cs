/*
 * Contact details as plain strings: name, telephone and e-mail, each left out when null.
 */
using System;
using System.Xml.Serialization;

namespace QualaTro.Algor.EFaktura {
	public class Contact {
		[XmlElement(Namespace = Namespaces.Cbc)]
		public string Name { get; set; }
		[XmlElement(Namespace = Namespaces.Cbc)]
		public string Telephone { get; set; }
		[XmlElement(Namespace = Namespaces.Cbc)]
		public string ElectronicMail { get; set; }
	}
}
