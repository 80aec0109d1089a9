/*
 * Builds a PIT-11 declaration that serializes under a root element named Deklaracja. The
 * constructor fills the header and the fixed notice text. The detail positions and attachments
 * stay null until CreatePozycjeSzczegolowe or DeklZalOrdZu creates them, and XmlSerializer omits
 * them while they are null.
 */
using System;
using System.Xml.Serialization;

namespace Eden.Src.Deklaracje
{
    [XmlRootAttribute("Deklaracja"), Serializable]
    public class DeklaracjaPit11 : Deklaracja
    {
        [XmlElement("Naglowek")] public NaglowekPit11 NaglowekPit11;
        public PodmiotDowolny Podmiot1;
        public PodmiotDowolnyPodatnik Podmiot2;
        [XmlElement("PozycjeSzczegolowe")] public PozycjeSzczegolowePit11 PozycjeSzczegolowe;
        public string Pouczenie;
        public Zalaczniki11 Zalaczniki;

        public DeklaracjaPit11()
        {
            CreateHeader();
            Pouczenie = "Za uchybienie obowiązkom płatnika grozi odpowiedzialność przewidziana w Kodeksie karnym skarbowym.";
        }

        protected void CreateHeader()
        {
            // The NaglowekPit11 constructor creates KodFormularza and CelZlozenia, so the lines
            // below can set their fields directly.
            NaglowekPit11 = new NaglowekPit11();
            NaglowekPit11.KodFormularza.KodPodatku = "PIT";
            NaglowekPit11.KodFormularza.KodSystemowy = "PIT-11 (20)";

            NaglowekPit11.KodFormularza.RodzajZobowiazania = "Z";
            NaglowekPit11.KodFormularza.Kod = "PIT-11";
            NaglowekPit11.KodFormularza.WersjaSchemy = "1-0E";
            // Matches the 20 inside KodSystemowy above.
            NaglowekPit11.WariantFormularza = 20;

            NaglowekPit11.CelZlozenia.Pozycja = "P_6";
        }

        public override Naglowek Naglowek()
        {
            return NaglowekPit11;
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
            // Until this runs, PozycjeSzczegolowe is null, and callers cannot fill positions.
            PozycjeSzczegolowe = new PozycjeSzczegolowePit11();
        }

        public override void DeklZalOrdZu(string powod)
        {
            // Replaces any earlier attachments with a new Zalaczniki11 built from powod.
            Zalaczniki = new Zalaczniki11(powod);
        }

        public override void UsunZalaczniki()
        {
            // A null value makes XmlSerializer drop the Zalaczniki element.
            Zalaczniki = null;
        }
    }
}
