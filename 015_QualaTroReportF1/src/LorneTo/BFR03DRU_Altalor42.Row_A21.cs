/*
 * Prints the "Razem:" totals row, then looks up one user's name and phone in iksys.users and, when
 * druk1 is false, fills the RTF block "OSOBA" with them.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.LorneTo
{
    /// <summary>
    /// Часть отчета 03DRU.
    /// </summary>
    public partial class BFR03DRU : ReportBase
    {
        public void A21()
        {
            DruP("p04", " ", "", "", "", "Razem:", razem_n, razem_z);
            // The SQL coalesce returns an empty string for a NULL name and a single space for a
            // NULL phone.
            SqlSetCommand("SELECT coalesce(real_name,''), coalesce(nr_tel,' ') FROM iksys.users WHERE osoba = :_osoba", 0);
            SqlAddParameter("_osoba", Coalesce(t[12],osoba));            
            SqlOpenQuery(3, null);
            Osoba = (object[])ReadSelect(3);            
            // When IsSelect is false, Osoba becomes a two-element array, so Osoba[0] and Osoba[1]
            // below still have values.
            if (!IsSelect) { Osoba = Tabl("", ""); }
            abcNADRUK = "B";
            A71();
            if (druk1 == false)
            {
                LineMove(1, "n10");
                RtfToSpoolStream(sciezka, "OSOBA", "##KOMPENSATA2" + ToString(Kont[9]), "##");
                Param("OSOBA_POLA", "<<osoba>>", "<<uwagi>>", "<<telefon>>");
                // Values pair with the placeholders by position: <<osoba>> gets the name,
                // <<uwagi>> gets Kont[11], and <<telefon>> gets the phone.
                Param("OSOBA_WART", Osoba[0],Kont[11], Osoba[1]);
                Draw("RTF", 10, 0, 180, 10, "OSOBA", "OSOBA_POLA", "OSOBA_WART");
            }
        }
    }
}
