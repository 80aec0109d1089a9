/*
 * Holds one address whose fields XmlSerializer writes as child elements, in declaration order, in
 * the namespace given on the class attribute. The parameterless constructor, which the serializer
 * also uses, fixes KodKraju to "PL". The full constructor chains to it and stores each argument.
 */
using System;
using System.Xml.Serialization;

namespace Eden.Src.Deklaracje
{
    [Serializable, XmlRoot(Namespace = "http://crd.gov.pl/xml/schematy/dziedzinowe/mf/2011/06/21/eD/DefinicjeTypy/")]
    public class AdresPolski : Adres
    {
        public string KodKraju;
        public string Wojewodztwo;
        public string Powiat;
        public string Gmina;
        public string Ulica;
        public string NrDomu;
        public string NrLokalu;
        public string Miejscowosc;
        public string KodPocztowy;
        public string Poczta;


        public AdresPolski()
        {
            KodKraju = "PL";
        }

        public AdresPolski(string wojewodztwo, string powiat, string gmina, string ulica, string nrDomu,
            string nrLokalu, string miejscowosc, string kodPocztowy, string poczta)
            : this()
        {
            // Each empty argument becomes null rather than an empty string, because XmlSerializer
            // leaves out null string fields. An empty argument therefore produces no element
            // instead of an empty one, and the lines below do the same.
            Wojewodztwo = string.IsNullOrEmpty(wojewodztwo) ? null : wojewodztwo;
            Powiat = string.IsNullOrEmpty(powiat) ? null : powiat;
            Gmina = string.IsNullOrEmpty(gmina) ? null : gmina;
            Ulica = string.IsNullOrEmpty(ulica) ? null : ulica;
            NrDomu = string.IsNullOrEmpty(nrDomu) ? null : nrDomu;
            NrLokalu = string.IsNullOrEmpty(nrLokalu) ? null : nrLokalu;
            Miejscowosc = string.IsNullOrEmpty(miejscowosc) ? null : miejscowosc;
            KodPocztowy = string.IsNullOrEmpty(kodPocztowy) ? null : kodPocztowy;
            Poczta = string.IsNullOrEmpty(poczta) ? null : poczta;
        }
    }
}
