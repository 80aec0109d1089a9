/*
 * Sets up the heading of a bank statement report. It turns on the page and selection flags, builds
 * the title and period lines from Rap entries, runs the NAGLOWEK0 algorithm, then prints a p07
 * line and two rows of column headings.
 */
namespace QualaTro.Report.F1.KsDokBankowe
{
    using QualaTro.Algor;
    using QualaTro.Report.F1;

    public partial class BKR05DRU2A : ReportBase
    {
        public void A91()
        {
			
            raport_strona = true;
            raport_move = true;
            
            // The title joins Rap[1], the number Rap[0], and Rap[6] set between >> and <<.
            raport_nazwa = "WYCIĄG BANKOWY " + Rap[1] + " NR:" + Rap[0] + "  >>" +
            				Rap[6] + "<<";
            			
            raport_selekcja = true;
            raport_nazwa_rm1 = "za okres od " + Rap[2] + " do " + Rap[3];
            raport_nazwa_rm2 = "";
            RunAlgor("NAGLOWEK0", 0);
            DruP("p07", pocz_rap, "", "", "", "", "", "", "", "", "", "", tr[2], tr[3], tr[0], tr[1]);
                      
            DruP(new string[] { "p01","Poz", "Data", "Dowód", "", " Nr dokumentu", "Kto-nazwa,nazwisko",
                                "Opis", "Op.", "T", "Kurs", "Data", "Przychód $$", "Rozchód $$", "Przychód", "Rozchód"  });
            // This row lines up column for column under the p01 row and gives the lower label of
            // each two-line heading.
            DruP(new string[] { "p02","", "", "Lp dekr", "", "", "Konto Wn",
                                "Konto ma", "", "", "", "kursu", "Wn", "Ma", "Wn", "Ma"  });
            
        }
    }
}
