/*
 * Payment card details as three strings: account number, card network and holder name, each
 * omitted when null.
 */
using System;
using System.Xml.Serialization;

namespace QualaTro.Algor.EFaktura {
	public class CardAccount {
		[XmlElement(Namespace = Namespaces.Cbc)]
		public string PrimaryAccountNumberID { get; set; }
		[XmlElement(Namespace = Namespaces.Cbc)]
		public string NetworkID { get; set; }
		[XmlElement(Namespace = Namespaces.Cbc)]
		public string HolderName { get; set; }
	}
}
