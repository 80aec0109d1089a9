/*
 * Stops with a prompt when atypam is empty; otherwise resets lg, calls A90, runs algorithm 91 with
 * selekcja set, sets header and footer, then sorts t1.
 */
using QualaTro.Algor;

namespace QualaTro.Report.S1.StWydruki2
{
    public partial class EWIDENCJAST : ReportBase
    {
        public void A00()
        {

            if (IsEmpty(atypam))
            {
                Show("Wybierz typ amortyzacji B lub P");
                return;
            }

            lg = 0;
            A90();

            selekcja = true;
            // selekcja stays true only for this one algorithm run.
            RunAlgor("EWIDENCJAST", 91);
            selekcja = false;

            Header("EWIDENCJAST", 91);
            Footer("EWIDENCJAST", 92);

            TOrder = Tabl(23);
            TKumul = Tabl(3, 0);

            SqlSorti("t1", TOrder, TKumul);
        }

    }
}
