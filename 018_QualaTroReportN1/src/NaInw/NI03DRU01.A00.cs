/*
 * Prepares the NI03DRU01 report by resetting its totals, running algorithm steps 90 and 91,
 * building the header, and setting column visibility, sorting and number formats.
 */
using QualaTro.Algor;

namespace QualaTro.Report.N1.NaInw
{
    public partial class NI03DRU01 : ReportBase
    {
        /* Raport w Rozbiciu Na Druki Wydania */

        public void A00()
        {
            ilosc = 0;
            wartosc = 0;

            raport = "NI03DRU01";

            this.RunAlgor(raport, 90);
            this.RunAlgor(raport, 91);
            this.Header(raport, 91);

            // Column p02 is hidden only when entry 17 of TGr is false.
            if (!TGr[17])
                ColumnHide("p02", "Kod kreskowy", false);

            TOrder = Tabl(5);
            TKumul = Tabl(0);

            // TOrder and TKumul are assigned just above because this sort call takes both as
            // arguments.
            SqlSorti("t", TOrder, TKumul);

            FormatDot("p01", 6, -2);
            FormatDot("p02", 6, -2);
        }
    }
}
