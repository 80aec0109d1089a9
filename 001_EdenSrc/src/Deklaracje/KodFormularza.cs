/*
 * Serializes as one element whose text is Kod and whose other fields become attributes. A null
 * attribute field, such as WersjaSchemy for PIT-8C, is not written.
 */
using System;
using System.Xml.Serialization;

namespace Eden.Src.Deklaracje
{
    [Serializable]
    public class KodFormularza
    {
        [XmlAttribute("kodPodatku")] public string KodPodatku;
        [XmlAttribute("kodSystemowy")] public string KodSystemowy;
        [XmlAttribute("rodzajZobowiazania")] public string RodzajZobowiazania;
        [XmlText] public string Kod;
        [XmlAttribute("wersjaSchemy")] public string WersjaSchemy;
    }
}
