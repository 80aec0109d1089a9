/*
 * Holds one Party, written as a Party element in Namespaces.Cac; a null Party is left out.
 */
using System;
using System.Xml.Serialization;

namespace QualaTro.Algor.EFaktura {
	public class AccountingSupplierParty {
		[XmlElement(Namespace = Namespaces.Cac)]
		public Party Party { get; set; }
	}
}
