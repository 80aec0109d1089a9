/*
 * Plain classes for XmlSerializer that map parts of a UBL invoice to XML: an embedded base64 file,
 * a code tagged with a list ID, an extension block holding a comment plus original-invoice and
 * correction data in a Polish extension namespace, and a quantity with a unit code. Each property
 * becomes an attribute, element text or a namespaced element, as its attribute says.
 */
namespace QualaTro.Algor.EFaktura {
	using System.Xml.Serialization;

	using System;
	using System.Xml;
	using System.Globalization;


	public class EmbeddedDocumentBinaryObject {
		
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="mimeCode")]
		public string MimeCode { get; set; }
		
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="filename")]
		public string FileName { get; set; }
		
		/// <summary>
		/// The byte array is written as base64 element text, while the mime code and file name sit
		/// beside it as attributes.
		/// </summary>
		[System.Xml.Serialization.XmlTextAttribute(DataType="base64Binary")]
		public byte[] File { get; set; }
	}
	
	public class IdentificationCode {
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="listID")]
		public string ListID { get; set; }
		
		[System.Xml.Serialization.XmlTextAttribute()]
		public string Code { get; set; }
	}

	public class ExtensionContent {
		[System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2")]
		public string Comment { get; set; }
		
		[System.Xml.Serialization.XmlElementAttribute(Namespace="urn:pl:extended:CommonAggregateComponents-2")]
		public OriginalInvoiceData OriginalInvoiceData { get; set; }
		
		[System.Xml.Serialization.XmlElementAttribute(Namespace="urn:pl:extended:CommonAggregateComponents-2")]
		public InvoiceCorrectionData InvoiceCorrection { get; set; }
	}

	public class InvoiceCorrectionData {
		[System.Xml.Serialization.XmlElementAttribute(Namespace="urn:pl:extended:CommonAggregateComponents-2")]
		public AllowanceChargePl[] AllowanceCharge { get; set; }
		
		[System.Xml.Serialization.XmlElementAttribute(Namespace="urn:pl:extended:CommonAggregateComponents-2")]
		public TaxTotalPl[] TaxTotal { get; set; }
		
		[System.Xml.Serialization.XmlElementAttribute(Namespace="urn:pl:extended:CommonAggregateComponents-2")]
		public LegalMonetaryTotalPl LegalMonetaryTotal { get; set; }
	}

	public class Measure {
		/// <summary>
		/// Ignored so the number appears only once, as element text through QuoteString.
		/// </summary>
		[XmlIgnore]
		public decimal Quote { get; set; }
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="unitCode")]
		public string UnitCode { get; set; }

		[XmlText]
		public string QuoteString {
			get {
				// Formats with the invariant culture, so any culture gives "1234.5" style text.
				// Two to twelve decimals are kept, e.g. 3 becomes "3.00" and 1.23456 stays "1.23456".
				return Quote.ToString("0.00##########", CultureInfo.InvariantCulture).Replace(',', '.');
			}
			// This reads the point-decimal text the getter writes, so the value survives a round
			// trip to twelve decimals. Text that is not a number throws here.
			set {
				Quote = decimal.Parse(value, CultureInfo.InvariantCulture);
			}
		}
	}
}
