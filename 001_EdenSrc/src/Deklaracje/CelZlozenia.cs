/*
 * Serializes as an element with a poz attribute whose text content is the Cel value.
 */
using System;
using System.Xml.Serialization;

namespace Eden.Src.Deklaracje
{
    [Serializable]
    public class CelZlozenia
    {
        [XmlAttribute("poz")] public string Pozycja;
        [XmlText] public Cel Cel;
    }
}
