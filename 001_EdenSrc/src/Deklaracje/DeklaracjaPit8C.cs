/*
 * Builds a PIT-8C declaration under a root element named Deklaracja, with the same flow as
 * DeklaracjaPit11. The constructor sets the header and the fixed statement text, and the detail
 * positions and attachments are created later on demand. Both subjects are PodmiotDowolny, and
 * attachments use the Zalaczniki type.
 */
using System;
using System.Xml.Serialization;

namespace Eden.Src.Deklaracje
{
    [XmlRootAttribute("Deklaracja"), Serializable]
    public class DeklaracjaPit8C : Deklaracja
    {
        [XmlElement("Naglowek")] public NaglowekPit8C NaglowekPit8C;
        public PodmiotDowolny Podmiot1;
        public PodmiotDowolny Podmiot2;
        [XmlElement("PozycjeSzczegolowe")] public PozycjeSzczegolowePit8c PozycjeSzczegolowe;
        public string Oswiadczenie;
        public Zalaczniki Zalaczniki;

        public DeklaracjaPit8C()
        {
            CreateHeader();

            Oswiadczenie = "Oświadczam, że są mi znane przepisy Kodeksu karnego skarbowego o odpowiedzialności za podanie danych niezgodnie z rzeczywistością i przez to narażenie na uszczuplenie podatku.";
        }

        protected void CreateHeader()
        {
            NaglowekPit8C = new NaglowekPit8C();
            NaglowekPit8C.KodFormularza.KodPodatku = "PIT";
            NaglowekPit8C.KodFormularza.KodSystemowy = "PIT-8C (3)";
            // WersjaSchemy is never assigned for this form, so it stays null and the wersjaSchemy
            // attribute is left out of the output.
            NaglowekPit8C.KodFormularza.RodzajZobowiazania = "Z";
            NaglowekPit8C.KodFormularza.Kod = "PIT-8C";
            // Matches the 3 inside KodSystemowy.
            NaglowekPit8C.WariantFormularza = 3;

            NaglowekPit8C.CelZlozenia.Pozycja = "P_6";
        }

        public override Naglowek Naglowek()
        {
            return NaglowekPit8C;
        }

        public override PodmiotType GetPodmiot1Type()
        {
            return PodmiotType.PodmiotDowolny;
        }

        public override PodmiotType GetPodmiot2Type()
        {
            return PodmiotType.OsobaFizyczna;
        }

        public override void CreatePozycjeSzczegolowe()
        {
            // Positions stay null until this runs; callers must invoke it before filling amounts.
            PozycjeSzczegolowe = new PozycjeSzczegolowePit8c();
        }

        public override void DeklZalOrdZu(string powod)
        {
            // Each call discards the previous attachments.
            Zalaczniki = new Zalaczniki(powod);
        }

        public override void UsunZalaczniki()
        {
            Zalaczniki = null;
        }
    }
}
