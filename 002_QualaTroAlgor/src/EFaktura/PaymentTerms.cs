/*
 * Payment terms carried only as free text in cbc:Note.
 */
using System;
using System.Xml.Serialization;

namespace QualaTro.Algor.EFaktura {
	public class PaymentTerms {
		[XmlElement(Namespace = Namespaces.Cbc)]
		public string Note { get; set; }
	}
}
