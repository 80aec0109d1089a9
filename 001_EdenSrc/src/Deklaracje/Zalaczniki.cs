/*
 * Defines XML shapes for tax declaration data: a dated item with a position attribute, a receipt
 * confirmation read through XmlSerializer attributes, and two hand-written ORD-ZU attachment
 * writers. The attachment classes implement IXmlSerializable and write a fixed header with the
 * form code and variant, then one detail element holding the reason text; one version writes plain
 * element names, and the other writes zzu-prefixed names and declares that prefix on the outer
 * element. Neither attachment class reads anything back.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Eden.Src.Deklaracje
{
    [Serializable]
    public class TLData
    {
        [XmlAttribute("poz")]
        public string Pozycja;

        /// <summary>
        /// The date is written as the element's text in the xsd:date form, with no time part, and
        /// poz becomes an attribute.
        /// </summary>
        [XmlText(DataType = "date")]
        public DateTime Data;


        public TLData()
        {
        }

        public TLData(string pozycja, DateTime data)
        {
            Pozycja = pozycja;
            Data = data;
        }
    }


    [Serializable]
    [XmlRoot(ElementName = "Potwierdzenie")]
    public class Upo
    {
        public string NazwaPodmiotuPrzyjmujacego;
        public string NumerReferencyjny;
        public string SkrotDokumentu;
        public string SkrotZlozonejStruktury;
        public string NazwaStrukturyLogicznej;
        public DateTime DataWplyniecia;
        public string StempelCzasu;
        /// <summary>
        /// These overrides map the two NIP and PESEL pairs to the element names NIP1, PESEL1, NIP2
        /// and PESEL2; the other fields keep their own names.
        /// </summary>
        [XmlElement(ElementName = "NIP1")]
        public string Nip;
        [XmlElement(ElementName = "PESEL1")]
        public string Pesel;
        public string NumerIdentyfikacyjny;
        [XmlElement(ElementName = "NIP2")]
        public string Nip2;
        [XmlElement(ElementName = "PESEL2")]
        public string Pesel2;
        public bool Przyjeto;
        public string KodUrzedu;
        public string KodFormularza;
    }


    [Serializable]
    public class Zalaczniki : IXmlSerializable
    {
        readonly string powod;
        /// <summary>
        /// The parameterless constructor lets XmlSerializer create the object but leaves powod
        /// null, so P_13 is written empty.
        /// </summary>
        public Zalaczniki()
        {
        }

        public Zalaczniki(string powod)
        {
            this.powod = powod;
        }

        public XmlSchema GetSchema()
        {
            return (null);
        }

        public void ReadXml(XmlReader reader)
        { }


        /// <summary>
        /// Writes the whole Zalacznik_ORD-ZU element, header first and then the detail section; the
        /// nesting braces mirror the element nesting.
        /// </summary>
        public void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement("Zalacznik_ORD-ZU");
            {
                writer.WriteStartElement("Naglowek");
                {
                    writer.WriteStartElement("KodFormularza");
                    writer.WriteAttributeString("kodSystemowy", "ORD-ZU (2)");
                    writer.WriteString("ORD-ZU");
                    writer.WriteEndElement();

                    writer.WriteStartElement("WariantFormularza");
                    writer.WriteString("2");
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();

                writer.WriteStartElement("PozycjeSzczegolowe");
                {
                    writer.WriteStartElement("P_13");
                    writer.WriteString(powod);
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();

            }
            writer.WriteEndElement();
        }
    }

    [Serializable]
    public class Zalaczniki11 : IXmlSerializable
    {
        readonly string powod;
        public Zalaczniki11()
        {
        }

        public Zalaczniki11(string powod)
        {
            this.powod = powod;
        }

        public XmlSchema GetSchema()
        {
            return (null);
        }

        public void ReadXml(XmlReader reader)
        { }


        public void WriteXml(XmlWriter writer)
        {
            // Same structure as Zalaczniki, but every element name carries the zzu prefix.
            writer.WriteStartElement("zzu:Zalacznik_ORD-ZU");
            {
                // The prefix is declared on the outer element, so the nested zzu elements resolve
                // to the same namespace.
                writer.WriteAttributeString("xmlns:zzu", "http://crd.gov.pl/xml/schematy/dziedzinowe/mf/2011/10/07/eD/ORDZU/");

                writer.WriteStartElement("zzu:Naglowek");
                {
                    writer.WriteStartElement("zzu:KodFormularza");
                    writer.WriteAttributeString("kodSystemowy", "ORD-ZU (2)");
                    // The only other difference from Zalaczniki is this schema version attribute
                    // on KodFormularza.
                    writer.WriteAttributeString("wersjaSchemy", "2-0E");
                    writer.WriteString("ORD-ZU");
                    writer.WriteEndElement();

                    writer.WriteStartElement("zzu:WariantFormularza");
                    writer.WriteString("2");
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();

                writer.WriteStartElement("zzu:PozycjeSzczegolowe");
                {
                    writer.WriteStartElement("zzu:P_13");
                    writer.WriteString(powod);
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();

            }
            writer.WriteEndElement();
        }
    }
}
