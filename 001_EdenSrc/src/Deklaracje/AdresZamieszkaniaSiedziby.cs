/*
 * Wraps the two address shapes under a rodzajAdresu attribute that defaults to "RAD";
 * XmlSerializer writes whichever of AdresPol and AdresZagr is non-null.
 */
using System;
using System.Xml.Serialization;

namespace Eden.Src.Deklaracje
{
    [Serializable, XmlRoot(Namespace = "http://crd.gov.pl/xml/schematy/dziedzinowe/mf/2011/06/21/eD/DefinicjeTypy/")]
    public class AdresZamieszkaniaSiedziby
    {
        [XmlAttribute("rodzajAdresu")] public string RodzajAdresu;

        public AdresPolski AdresPol;

        public AdresZagraniczny AdresZagr;

        public AdresZamieszkaniaSiedziby()
        {
            RodzajAdresu = "RAD";
        }
    }
}
