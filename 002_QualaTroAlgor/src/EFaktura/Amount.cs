/*
 * Wraps a decimal money value for XML: the number is written as the element text and the currency
 * code as the currencyID attribute.
 */
using System.Globalization;
using System.Xml.Serialization;

namespace QualaTro.Algor.EFaktura
{
    public class Amount
    {
        [XmlIgnore]
        public decimal Quote { get; set; }
        [XmlText]
        public string QuoteString
        {
            // The format always gives at least two decimals and keeps up to twelve, so 5 becomes
            // "5.00" and 1.23456 becomes "1.23456". The setter parses with the invariant culture,
            // so text that is not a valid decimal throws during deserialization.
            get => Quote.ToString("0.00##########", CultureInfo.InvariantCulture).Replace(',', '.');
            set => Quote = decimal.Parse(value, CultureInfo.InvariantCulture);
        }

        [XmlAttribute(AttributeName = "currencyID")]
        public string CurrencyId { get; set; }
    }
}
