/*
 * Podmiot subclass written as NIP, PelnaNazwa and REGON elements. The constructor stores values
 * unchanged, so an empty string still produces an empty element.
 */
using System;
using System.Xml.Serialization;

namespace Eden.Src.Deklaracje
{
    [Serializable]
    public class OsobaNiefizyczna : Podmiot
    {
        [XmlElement("NIP")] public string NumerNip;
        public string PelnaNazwa;
        [XmlElement("REGON")] public string Regon;

        public OsobaNiefizyczna()
        {
        }

        public OsobaNiefizyczna(string numerNip, string pelnaNazwa, string regon)
        {
            NumerNip = numerNip;
            PelnaNazwa = pelnaNazwa;
            Regon = regon;
        }
    }
}
