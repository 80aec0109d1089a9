/*
 * Describes a tax total for XmlSerializer in the urn:pl:extended component namespaces. TaxTotalPl
 * holds a tax amount and subtotals. Each subtotal has taxable and tax amounts and a TaxCategoryPl,
 * which carries an ID, an optional percent, exemption fields and a TaxSchemePl. Simple values go
 * in the CommonBasicComponents-2 namespace and nested objects in CommonAggregateComponents-2, and
 * every Id property is written as an element named "ID".
 */
using System.Xml;
using System.Xml.Serialization;
using QualaTro.Algor.EFaktura;
using Newtonsoft.Json;

namespace QualaTro.Algor.EFaktura
{
   public class StandardItemIdentificationPl
   {
      [XmlElement(Namespace = "urn:pl:extended:CommonBasicComponents-2", ElementName = "ID")]
      public ItemIdentification Id { get; set; }
   }

   public class TaxCategoryPl
   {
      public TaxCategoryPl()
      {
         // decimal.MinValue marks the percent as unset.
         this.Percent = decimal.MinValue;
      }

      [XmlElement(Namespace = "urn:pl:extended:CommonBasicComponents-2", ElementName = "ID")]
      public ItemIdentification Id { get; set; }

      [XmlElement(Namespace = "urn:pl:extended:CommonBasicComponents-2")]
      public decimal Percent { get; set; }

      /// <summary>
      /// XmlSerializer reads a property named PercentSpecified to decide whether to write Percent,
      /// so the element is left out until a value above decimal.MinValue is assigned.
      /// </summary>
      [XmlIgnore]
      public bool PercentSpecified => this.Percent > decimal.MinValue;

      [XmlElement(Namespace = "urn:pl:extended:CommonBasicComponents-2")]
      public string TaxExemptionReasonCode { get; set; }

      [XmlElement(Namespace = "urn:pl:extended:CommonBasicComponents-2")]
      public string TaxExemptionReason { get; set; }

      [XmlElement(Namespace = "urn:pl:extended:CommonAggregateComponents-2")]
      public TaxSchemePl TaxScheme { get; set; }
   }

   public class TaxSchemePl
   {
      [XmlElement(Namespace = "urn:pl:extended:CommonBasicComponents-2", ElementName = "ID")]
      public ItemIdentification Id { get; set; }
   }

   public class TaxSubtotalPl
   {
      [XmlElement(Namespace = "urn:pl:extended:CommonBasicComponents-2")]
      public Amount TaxableAmount { get; set; }

      [XmlElement(Namespace = "urn:pl:extended:CommonBasicComponents-2")]
      public Amount TaxAmount { get; set; }

      [XmlElement(Namespace = "urn:pl:extended:CommonAggregateComponents-2")]
      public TaxCategoryPl TaxCategory { get; set; }
   }

   public class TaxTotalPl
   {
      [XmlElement(Namespace = "urn:pl:extended:CommonBasicComponents-2")]
      public Amount TaxAmount { get; set; }

      /// <summary>
      /// Without XmlArray, each subtotal is written as its own repeated TaxSubtotal element
      /// directly inside TaxTotal, with no wrapper element.
      /// </summary>
      [XmlElement(Namespace = "urn:pl:extended:CommonAggregateComponents-2")]
      public TaxSubtotalPl[] TaxSubtotal { get; set; }
   }
}
