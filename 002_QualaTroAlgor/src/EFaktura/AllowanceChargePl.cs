using System.Xml.Serialization;

namespace QualaTro.Algor.EFaktura
{
    /// <summary>
    /// An allowance or charge on a Polish e-invoice. ChargeIndicator true means a charge that adds
    /// to the price, and false means an allowance that subtracts from it.
    /// </summary>
    public class AllowanceChargePl
    {
        /// <summary>
        /// True: charge aka Obciążenie oder Zuschlag
        /// False: Allowance Abschreibung Rabatt, komentarz protokol sytuacji nadzwyczaynej
        /// </summary>
        [XmlElement(Namespace = "urn:pl:extended:CommonBasicComponents-2")]
        public bool ChargeIndicator { get; set; }
        /// <summary>
        /// 41	Bonus könnte Prämie Dodatek sein
        /// </summary>
        [XmlElement(Namespace = "urn:pl:extended:CommonBasicComponents-2")]
        public string AllowanceChargeReasonCode { get; set; }
        /// <summary>
        /// Ermässigung
        /// </summary>
        [XmlElement(Namespace = "urn:pl:extended:CommonBasicComponents-2")]
        public string AllowanceChargeReason { get; set; }
        /// <summary>
        /// The Multiplier Factor is the numeric value on a percentage basis applied to the Base Amount to calculate the Allowance Amount. 
        /// This value is also known as the Ad Valorem Allowance (Charge) Percent.
        /// </summary>
        [XmlElement(Namespace = "urn:pl:extended:CommonBasicComponents-2")]
        public MultiplierFactorNumeric MultiplierFactorNumeric { get; set; }
        /// <summary>
        /// The Allowance (Charge) Amount is the value of the monies subtracted from (added to) the Invoice Price when the monies are not a Tax or other stand-alone Invoice Line item. 
        /// Taxes for example, although also monies subtracted from the Invoice Price, are always identified as separate Invoice Line (Tax) items. 
        /// The Allowance (Charge) Reason Text may be used to indicate if the Allowance Amount is a Tax, a Delivery Allowance, Packing Allowance, an Early Payment Discount or other Allowance or Charge.
        ///
        /// uwzględnić podatek na górze
        /// </summary>
        [XmlElement(Namespace = "urn:pl:extended:CommonBasicComponents-2")]
        public Amount Amount { get; set; }
        /// <summary>
        /// The Allowance (Charge) Base Amount is the base value on which the Allowance (Charge) Amount is calculated by multiplying it by the Allowance (Charge) Multiplier Factor.
        /// decimal preciion: 20 przecinki dizesiinka 
        /// moze byc float ,  nie powinien  byc countable
        /// </summary>
        [XmlElement(Namespace = "urn:pl:extended:CommonBasicComponents-2")]
        public Amount BaseAmount { get; set; }
        /// <summary>
        /// schemeAgencyID="" schemeID=""/> KOS
        /// Korrekta dotyczy gdy nie zmienoa sie cena i ilość ze względu na zmiennę w łączna wartośc faktury
        /// </summary>
        [XmlElement(Namespace = "urn:pl:extended:CommonAggregateComponents-2")]
        public TaxCategoryPl TaxCategory { get; set; }
    }
}
