/*
 * A31 increments k_max and folds tq[0], tq[1] and tq[2] into tq0, tq1 and tq2 via TablAdd; A91
 * sets page flags and report titles, runs NAGLOWEK0, then prints rows e10 and p21.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsKartaKalk2
{
    public partial class KARTAKALK2 : ReportBase
    {
        public void A31()
        {
            k_max = k_max + 1;
            tq0 = TablAdd(tq0, tq[0]);
            tq1 = TablAdd(tq1, tq[1]);
            tq2 = TablAdd(tq2, tq[2]);
        }
        public void A91()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = KALK[0];
            raport_nazwa_rm1 = MiesiacRok(ToInt(p_mcKal), ToInt(p_rokKal));
            raport_nazwa_rm2 = "";
            raport_selekcja = true;

            // Runs after the raport_ fields are set, so NAGLOWEK0 sees the new titles and flags
            // before any line is printed.
            RunAlgor("NAGLOWEK0", 0);

            LineMove(1, 5);
            DruY("e10", "", KALK[8] + " " + zle_dru, "", t1[4], "", "", "", "", "", "");

            DruT("p21", TTytul);
        }
    }
}
