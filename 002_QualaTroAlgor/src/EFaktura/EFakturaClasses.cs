/*
 * Defines XML-serializable classes for a UBL invoice with Polish extension elements, plus a base
 * class that turns any derived document into UTF-8, tab-indented XML. The data classes map
 * properties to child elements in the UBL or `cac-pl`/`cbc-pl` namespaces, or to element text and
 * attributes. `PefDocumentBase.ToStream` registers namespace prefixes and takes a cached
 * serializer for the runtime type, root name and default namespace. It writes into a memory stream
 * and rewinds it; `ToXml` reads that stream back as a string.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace QualaTro.Algor.EFaktura
{
	/// <summary>
	/// Every member is an `XmlElement` in the `cac-pl` namespace, so each array is written as
	/// repeated sibling elements with no wrapping element, and null members are left out.
	/// </summary>
	public class OriginalInvoiceData
	{
		[System.Xml.Serialization.XmlElementAttribute(Namespace = "urn:pl:extended:CommonAggregateComponents-2")]
		public AllowanceChargePl[] AllowanceCharge { get; set; }

		[System.Xml.Serialization.XmlElementAttribute(Namespace = "urn:pl:extended:CommonAggregateComponents-2")]
		public TaxTotalPl[] TaxTotal { get; set; }

		[System.Xml.Serialization.XmlElementAttribute(Namespace = "urn:pl:extended:CommonAggregateComponents-2")]
		public LegalMonetaryTotalPl LegalMonetaryTotal { get; set; }

		[System.Xml.Serialization.XmlElementAttribute(Namespace = "urn:pl:extended:CommonAggregateComponents-2")]
		public InvoiceLinePl[] InvoiceLine { get; set; }
	}

	public class CommodityClassificationPl
	{

		[System.Xml.Serialization.XmlElementAttribute(Namespace = "urn:pl:extended:CommonBasicComponents-2")]
		public ItemClassificationCode ItemClassificationCode { get; set; }
	}

	public  class CountryPl
	{

		[System.Xml.Serialization.XmlElementAttribute(Namespace = "urn:pl:extended:CommonBasicComponents-2")]
		public IdentificationCode IdentificationCode { get; set; }
	}

	public class ItemClassificationCode
	{

		/// <summary>
		/// `Code` becomes the element's text content, while `ListID` and `ListVersionID` become the
		/// `listID` and `listVersionID` attributes on that same element.
		/// </summary>
		[System.Xml.Serialization.XmlTextAttribute()]
		public string Code { get; set; }

		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "listID")]
		public string ListID { get; set; }

		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "listVersionID")]
		public string ListVersionID { get; set; }
	}

	public class MultiplierFactorNumeric
	{

		[System.Xml.Serialization.XmlTextAttribute()]
		public decimal Value { get; set; }
	}


	public class PaymentMeansCode
	{

		[System.Xml.Serialization.XmlTextAttribute()]
		public string Id { get; set; }

		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "name")]
		public string Name { get; set; }
	}

	public abstract class PefDocumentBase
	{
		/// <summary>
		/// Each concrete document must declare its type; the rest of the base class does not read
		/// it.
		/// </summary>
		public abstract PefDocumentType PefDocumentType { get; }

		public virtual string RootElementName
		{
			get
			{
				// For a runtime type `QualaTro.Algor.EFaktura.Invoice` this yields `Invoice`; with
				// no dot, `LastIndexOf` gives -1, so the whole name is kept.
				var typeName = this.GetType().ToString();
				return typeName.Substring(typeName.LastIndexOf('.') + 1);
			}
		}

		public virtual PefDocumentFormat PefDocumentFormat
		{
			get { return PefDocumentFormat.Ubl; }
		}

		public abstract string DefaultNamespace { get; }

		/// <summary>
		/// Serializers built with a root override are not cached by the framework, so one is kept
		/// per (type, root, namespace) key instead of being rebuilt on every call.
		/// </summary>
		private static readonly ConcurrentDictionary<Tuple<Type, string, string>, XmlSerializer> SerializerCache =
			new ConcurrentDictionary<Tuple<Type, string, string>, XmlSerializer>();

		private static XmlSerializer GetSerializer(Type type, string rootName, string defaultNamespace)
		{
			return SerializerCache.GetOrAdd(Tuple.Create(type, rootName, defaultNamespace),
				k => new XmlSerializer(k.Item1, null, null, new XmlRootAttribute(k.Item2), k.Item3));
		}

		public Stream ToStream()
		{
			// The lowercased prefixes produce `cac`, `cbc`, `ext` and so on; these fixed prefixes
			// replace generated ones in the output.
			var ns = new XmlSerializerNamespaces();
			ns.Add("Cac".ToLower(), "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");
			ns.Add("Cbc".ToLower(), "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");
			ns.Add("Ccts".ToLower(), "urn:un:unece:uncefact:documentation:2");
			ns.Add("Qdt".ToLower(), "urn:oasis:names:specification:ubl:schema:xsd:QualifiedDatatypes-2");
			ns.Add("Udt".ToLower(), "urn:un:unece:uncefact:data:specification:UnqualifiedDataTypesSchemaModule:2");
			ns.Add("Xs".ToLower(), "http://www.w3.org/2001/XMLSchema");
			ns.Add("cac-pl", "urn:pl:extended:CommonAggregateComponents-2");
			ns.Add("cbc-pl", "urn:pl:extended:CommonBasicComponents-2");
			ns.Add("Ext".ToLower(), "urn:oasis:names:specification:ubl:schema:xsd:CommonExtensionComponents-2");

			// The stream is not disposed here because it is returned; the caller owns it.
			var ms = new MemoryStream();
			// `XmlWriter.Create` leaves the stream open when the writer is disposed, which is what
			// allows it to be rewound below.
			using (var w = XmlWriter.Create(ms, new XmlWriterSettings() {Encoding = Encoding.UTF8, Indent = true, IndentChars = "\t" }))
			{
				var serializer = GetSerializer(GetType(), RootElementName, DefaultNamespace);
				serializer.Serialize(w, this, ns);
				w.Flush();
			}
			// Rewinding lets callers read the XML from the first byte.
			ms.Position = 0;
			return ms;
		}

		public string ToXml()
		{
			// `Encoding.UTF8` writes a byte-order mark; `StreamReader` detects and drops it, so
			// the string starts at the XML declaration.
			using (var stream = ToStream())
			{
				using (var sr = new StreamReader(stream))
				{
					return sr.ReadToEnd();
				}
			}
		}
	}

	public class Person
	{

		[System.Xml.Serialization.XmlElementAttribute(Namespace = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2")]
		public IdentityDocumentReference IdentityDocumentReference { get; set; }
	}

	public  class PricePl
	{
		[System.Xml.Serialization.XmlElementAttribute(Namespace = "urn:pl:extended:CommonBasicComponents-2")]
		public Amount PriceAmount { get; set; }

		[System.Xml.Serialization.XmlElementAttribute(Namespace = "urn:pl:extended:CommonBasicComponents-2")]
		public Quantity BaseQuantity { get; set; }

		[System.Xml.Serialization.XmlElementAttribute(Namespace = "urn:pl:extended:CommonAggregateComponents-2")]
		public AllowanceChargePl AllowanceCharge { get; set; }
	}

	public class Quantity
	{

		/// <summary>
		/// The decimal is the element text, and the unit codes are written as attributes on the
		/// same element.
		/// </summary>
		[System.Xml.Serialization.XmlTextAttribute()]
		public decimal Amount { get; set; }

		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "unitCode")]
		public string UnitCode { get; set; }

		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "unitCodeListID")]
		public string UnitCodeListId { get; set; }
	}
}
