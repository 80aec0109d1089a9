/*
 * Adds to PodmiotDowolny a poz attribute preset to "P_10A"; DeklaracjaPit11 uses this type for
 * Podmiot2.
 */
using System;
using System.Xml.Serialization;

namespace Eden.Src.Deklaracje
{
    [Serializable, XmlRoot(Namespace = "http://crd.gov.pl/xml/schematy/dziedzinowe/mf/2011/06/21/eD/DefinicjeTypy/")]
    public class PodmiotDowolnyPodatnik : PodmiotDowolny
    {
        [XmlAttribute("poz")]
        public string Poz = "P_10A";
    }
}
