/*
 * Sets report flags and a title, runs a header routine picked by orientation, fills two fields,
 * and separately draws a string and a pie.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsRapKoszMc
{
    public partial class RAPKOSZM : ReportBase
    {

        public void A91()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = tytul + "  " + ident;
            raport_nazwa_rm1 = MiesiacRok(mcKala, rokKala);
            raport_nazwa_rm2 = "";
            raport_selekcja = true;
            // Only orientacja equal to 1 runs NAGLOWEK1; every other value runs NAGLOWEK0.
            if (orientacja == 1)
                RunAlgor("NAGLOWEK1");
            else
                RunAlgor("NAGLOWEK0");
            DruT("p21", TNazAA);
            DruT("p22", TNazBB);
        }

        public void A63()
        {
            Draw("STR", "qwerty", "Verdana", 10, 1, 0, 0, 0, 5, 5, 0);
            Draw("PIE", 50, 50, 60, 60, 220, 0, 0, 5);
        }
    }
}
