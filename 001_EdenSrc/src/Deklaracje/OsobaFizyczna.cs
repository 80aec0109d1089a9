/*
 * Holds an identifier, ImiePierwsze, Nazwisko and DataUrodzenia; the constructor routes the
 * identifier to one of two elements by its length.
 */
using System;
using System.Xml.Serialization;

namespace Eden.Src.Deklaracje
{
    [Serializable, XmlRoot(Namespace = "http://crd.gov.pl/xml/schematy/dziedzinowe/mf/2011/06/21/eD/DefinicjeTypy/")]
    public class OsobaFizyczna
    {
        [XmlElement("NIP")] public string NumerNip;
        [XmlElement("PESEL")] public string Pesel;
        public string ImiePierwsze;
        public string Nazwisko;
        /// <summary>
        /// DataType "date" makes XmlSerializer write only the date part, without a time.
        /// </summary>
        [XmlElement(DataType = "date")] public DateTime DataUrodzenia;

        public OsobaFizyczna()
        {
        }

        public OsobaFizyczna(string pesel, string imiePerwsze, string nazwisko, DateTime dataUrodzenia)
        {
            // An 11-character value is stored as Pesel and any other length as NumerNip, so only
            // one of the two elements is written; a null pesel throws NullReferenceException.
            if (pesel.Length == 11)
            {
                Pesel = pesel;
            }
            else
            {
                NumerNip = pesel;
            }

            ImiePierwsze = imiePerwsze;
            Nazwisko = nazwisko;
            DataUrodzenia = dataUrodzenia;
        }
    }
}
