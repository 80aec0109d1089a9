/*
 * Fills the report's title and header flags, runs the NAGLOWEK0 algorithm, then emits row p01, so
 * the header settings are in place before either call.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsBilanse
{
    public partial class BILANSAKT : ReportBase
    {

        #region "bilansAkt"

        public void A91()
        {
            tyt = D[0];
            // The report name is the title, three spaces, then the report identifier.
            raport_nazwa = tyt + "   " + raportIdent;
            raport_selekcja = true;
            raport_nazwa_rm1 = MiesiacRok(mcKala, rokKala);
            raport_nazwa_rm2 = "";
            raport_strona = true;
            raport_move = true;

            RunAlgor("NAGLOWEK0", 0);
            DruP("p01", "", "", D[1], D[2], D[3], D[4], D[5], D[6], D[8]);
        }

        #endregion
    }
}
