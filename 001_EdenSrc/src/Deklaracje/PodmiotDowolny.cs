/*
 * Holds a rola attribute, an OsobaFizyczna or OsobaNiefizyczna, and two address slots of the same
 * type, told apart by element name and namespace. XmlSerializer writes only the non-null reference
 * members.
 */
using System;
using System.Xml.Serialization;

namespace Eden.Src.Deklaracje
{
    [Serializable, XmlRoot(Namespace = "http://crd.gov.pl/xml/schematy/dziedzinowe/mf/2011/06/21/eD/DefinicjeTypy/")]
    public class PodmiotDowolny
    {
        [XmlAttribute("rola")] public Rola Rola;
        public OsobaFizyczna OsobaFizyczna;
        public OsobaNiefizyczna OsobaNiefizyczna;
        [XmlElement("AdresZamieszkania")] public AdresZamieszkaniaSiedziby AdresZamieszkania;
        [XmlElement(Namespace = "http://crd.gov.pl/wzor/2011/12/12/725/")]
        public AdresZamieszkaniaSiedziby AdresZamieszkaniaSiedziby;

        public PodmiotDowolny()
        {
        }
    }
}
