/*
 * XmlEnum writes the members as "1" and "2" in XML.
 */
using System.Xml.Serialization;

namespace Eden.Src.Deklaracje {
    public enum Cel { 
            [XmlEnum("1")] ZlozenieDeklaracji = 1, 
            [XmlEnum("2")] KorektaDeklaracji = 2 }
}
