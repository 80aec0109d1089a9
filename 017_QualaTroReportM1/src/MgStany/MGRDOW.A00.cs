/*
 * Checks a month range and, when it passes, creates empty working tables, runs the selection step
 * with the report header, then sorts table "t"; otherwise it shows an error message.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgStany
{
    public partial class MGRDOW : ReportBase
    {
        #region trescraportu
        //---------------------  tresc raportu teraz jest opisana --------------------

        public void A00()
        {
            RunAlgor(raportShort, 89);

            // Multiplying the two 0/1 flags acts as a logical AND, so b is 1 only when arok equals
            // brok and amc is not after bmc, e.g. amc 3, bmc 5 gives 1*1=1.
            b = (arok == brok ? 1 : 0) * (amc <= bmc ? 1 : 0);

            if (b == 1)
            {
                {
                    lp_3 = 0;
                    lp_2 = 0;

                    // UTWORZENIE TABEL

                    t2 = Tabl("", "", "", 0M, 0M, 0M, 0M);

                    t3 = Tabl("", "", "", 0M, 0M, 0M, 0M);

                    t4 = Tabl("", "", "", 0M, 0M, 0M, 0M);

                    t2_bo = Tabl("", "", "", 0M, 0M, 0M, 0M);

                    t3_bo = Tabl("", "", "", 0M, 0M, 0M, 0M);

                    Tabl("", "", "", 0M, 0M, 0M, 0M);

                    // selekcja stays true only for RunAlgor step 90 and Header 91, and is reset
                    // just after.
                    selekcja = true;

                    RunAlgor(raportShort, 90);

                    // NAGLOWEK RAPORTU

                    Header(raportShort, 91);

                    selekcja = false;

                    // SORTOWANIE (i cos w rodzaju indexu)

                    TOrder = Tabl(0);

                    TKumul = Tabl(4, 0);

                    SqlSorti("t", TOrder, TKumul);

                    return;

                }
            }

            // Reached only when b is 0.
            ShowM("Źle podany zakres miesięcy dla raportu rozdzielnika dowodów.", "Rozdzielnik dowodów", 0);

            return;
        }
        #endregion
    }
}
