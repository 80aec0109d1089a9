/*
 * Holds a second address shape with its own country code. Unlike AdresPolski, KodKraju has no
 * default, and the class carries no namespace attribute.
 */
using System;

namespace Eden.Src.Deklaracje
{
    [Serializable]
    public class AdresZagraniczny : Adres
    {
        public string KodKraju;
        public string KodPocztowy;
        public string Miejscowosc;
        public string Ulica;
        public string NrDomu;
        public string NrLokalu;

        public AdresZagraniczny()
        {
        }

        public AdresZagraniczny(string kodKraju, string kodPocztowy, string miejscowosc, string ulica, string nrDomu,
            string nrLokalu)
        {
            // Empty arguments become null so that XmlSerializer omits their elements; KodKraju is
            // treated the same way here.
            KodKraju = string.IsNullOrEmpty(kodKraju) ? null : kodKraju;
            KodPocztowy = string.IsNullOrEmpty(kodPocztowy) ? null : kodPocztowy;
            Miejscowosc = string.IsNullOrEmpty(miejscowosc) ? null : miejscowosc;
            Ulica = string.IsNullOrEmpty(ulica) ? null : ulica;
            NrDomu = string.IsNullOrEmpty(nrDomu) ? null : nrDomu;
            NrLokalu = string.IsNullOrEmpty(nrLokalu) ? null : nrLokalu;
        }
    }
}
