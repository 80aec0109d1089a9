/*
 * Carries one string and seven decimal values that XmlSerializer reads from or writes to the named
 * XML child elements.
 */
using System.Xml.Serialization;

namespace Eden.Src.AlgorEngine
{
    public class SumaDepPds
    {
        /// <summary>
        /// The attribute strings, not the property names, must match the XML, so renaming a
        /// property leaves the format unchanged.
        /// </summary>
        [XmlElement("MASKA")]
        public string Maska { get; set; }
        /// <summary>
        /// A missing element leaves the decimal at 0 after deserialization.
        /// </summary>
        [XmlElement("SALDO")]
        public decimal Saldo { get; set; }
        [XmlElement("KAPITAL")]        
        public decimal Kapital { get; set; }

     
        [XmlElement("ODS_NAL_BO")]       
        public decimal OdsNalBo { get; set; }
        [XmlElement("ODS_SK_NAL_PO_BO")]        
        public decimal OdsSkNalPoBo { get; set; }
        [XmlElement("OBC_DEPOZYT")]        
        public decimal ObcDepozyt { get; set; }
        [XmlElement("ODS")]        
        public decimal Ods { get; set; }
        [XmlElement("ODS_KAP")]       
        public decimal OdsKap { get; set; }
    }
}
