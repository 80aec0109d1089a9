/*
 * Clears the r_ and ra_ totals, lets A89 or A90 open the data, prints header 91 and then sorts the
 * rows into t with an order table and a grouping table.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.IxvaVan
{
    public partial class FASA01 : ReportBase
    {
        public void A00()
        {
            f0 = ToInt(LengthText("XXXXXXXXXXXXX", "Arial", 8, 0));
            selekcja = true;
            r_3 = 0m; r_4 = 0m; r_5 = 0m; r_6 = 0m; r_7 = 0m;
            ra_3 = 0m; ra_4 = 0m; ra_5 = 0m; ra_6 = 0m; ra_7 = 0m;
            // A89 keeps the payment methods apart (b_spzap), A90 sums them.
            b_spzap = IsEmpty(b_spzap) ? false : b_spzap;
            RunAlgor(raportShort, b_spzap ? 89 : 90);
            Header(raportShort, 91);
            TOrder = Tabl(0);
            // n_indek2 is below 35 only when a shorter second index length was accepted; only then
            // does grouping use that length and pass 11.
            if (n_indek2 < 35)
            {
                TKumul = Tabl(n_indek2, 0);
                SqlSorti("t", TOrder, TKumul, 11);
                return;
            }
            TKumul = Tabl(0);
            SqlSorti("t", TOrder, TKumul);
        }
    }
}
