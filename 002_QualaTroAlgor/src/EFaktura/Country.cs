/*
 * Wraps the IdentificationCode of a country; Address and Item.OriginCountry both use it.
 */
using System;
using System.Xml.Serialization;

namespace QualaTro.Algor.EFaktura {
	public class Country {
		[XmlElement(Namespace = Namespaces.Cbc)]
		public IdentificationCode IdentificationCode { get; set; }
	}
}
