/*
 * XmlEnum sets the XML text for Malzonek and Platnik; Podatnik serializes under its member name.
 */
using System.Xml.Serialization;

namespace Eden.Src.Deklaracje {
    public enum PodmiotType {
        PodmiotDowolny = 0,
        OsobaFizyczna = 1
    }

    public enum Rola {
        Podatnik = 0,

        [XmlEnum("Małżonek")]
        Malzonek = 1,

        [XmlEnum("Płatnik")]
        Platnik = 2
    }
}
