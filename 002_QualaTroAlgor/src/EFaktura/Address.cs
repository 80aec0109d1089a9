/*
 * A postal address made of string fields in Namespaces.Cbc, plus an AddressLine and a Country in
 * Namespaces.Cac. A field left null is omitted.
 */
using System;
using System.Xml.Serialization;

namespace QualaTro.Algor.EFaktura {
	public class Address {
		[XmlElement(Namespace = Namespaces.Cbc)]
		public string StreetName { get; set; }
		[XmlElement(Namespace = Namespaces.Cbc)]
		public string AdditionalStreetName { get; set; }
		[XmlElement(Namespace = Namespaces.Cbc)]
		public string CityName { get; set; }
		[XmlElement(Namespace = Namespaces.Cbc)]
		public string PostalZone { get; set; }
		[XmlElement(Namespace = Namespaces.Cbc)]
		public string CountrySubentity { get; set; }
		/// <summary>
		/// Not an array, so only one extra address line fits here.
		/// </summary>
		[XmlElement(Namespace = Namespaces.Cac)]
		public AddressLine AddressLine { get; set; }
		[XmlElement(Namespace = Namespaces.Cac)]
		public Country Country { get; set; }
	}
}
