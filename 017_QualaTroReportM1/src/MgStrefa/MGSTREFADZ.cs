/*
 * A00 sets up this report: it hides six daily-amount columns, runs step 90 and header 91 for
 * raportShort, resets the counter and t2, then sorts "t" with two freshly built tables.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgStrefa
{
    public partial class MGSTREFADZ : ReportBase
    {
        /// <summary>
        /// Instance field, so the value A00 assigns stays on the object after the method returns.
        /// </summary>
        dynamic dz2;
        public void A00()
        {
            ColumnHide("p00", "Dzień mc", hide: true);
            ColumnHide("p01", "Kwoty z kart postojowych", hide: true);
            ColumnHide("p02", "Kwoty z abonamentów", hide: true);
            ColumnHide("p03", "Kwoty z opłat dodatkowych", hide: true);
            ColumnHide("p04", "Wpłaty do banku z parkomatów", hide: true);
            ColumnHide("p05", "Razem", hide: true);

            selekcja = false;
            RunAlgor(raportShort, 90);
            Header(raportShort, 91);         // nagłówek
            lp_2 = 0;

            t2 = SqlZerujT(t2);
            dz2 = 1; // trzeba zaczac od pierwszego dnia
            TOrder = Tabl(5);
            TKumul = Tabl(1);

            // TOrder and TKumul are assigned just above because both are passed to this call.
            SqlSorti("t", TOrder, TKumul);

        }

    }
}
