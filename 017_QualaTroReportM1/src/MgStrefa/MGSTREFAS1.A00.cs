/*
 * Builds one report section: it may hide a column, runs step 90 and header 91 for raportShort,
 * sorts "t" by two tables, then prints a totals row.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgStrefa
{
    public partial class MGSTREFAS1 : ReportBase
    {
        public void A00()
        {
            // An empty wart2hide counts as false, so column 4 of "p" is hidden unless the flag was
            // set.
            wart2hide = IsEmpty(wart2hide) ? false : wart2hide;
            if (!(wart2hide)) ColumnHide("p", 4);
            selekcja = false;
            RunAlgor(raportShort, 90);
            Header(raportShort, 91);
            param = true;
            t2 = SqlZerujT(t2);
            TOrder = Tabl(0);
            TKumul = Tabl(1);
            SqlSorti("t", TOrder, TKumul);
            if ((param))
            {
                // The "OGÓŁEM" row uses t2 entries 5, 7 and 8.
                DruP("p02", "OGÓŁEM", t2[5], "", t2[7], t2[8]);
            }
        }
    }
}
