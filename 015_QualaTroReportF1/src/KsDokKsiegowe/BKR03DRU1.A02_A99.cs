/*
 * Prints the report's closing rows: the balance totals, the off-balance totals, then a label row
 * and a value row for the posting date and person.
 */
using QualaTro.Report.F1.KsDokKsiegowe;
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsDokKsiegowe
{
    public partial class BKR03DRU1 : ReportBase
    {
        public void A02()
        {
            DruP("p04", "", "", "", "", "", "", "", "", "", "SUMA bil:", tobr[0], tobr[1]);
            // FormatDruk gets true when either off-balance total is nonzero, and is called before
            // that totals row.
            FormatDruk("p04", tobrp[0] != 0 || tobrp[1] != 0);
            DruP("p04", "", "", "", "", "", "", "", "", "", "SUMA pozabil:", tobrp[0], tobrp[1]);
            DruP("p07", "", "", "", "", "", "", "", "", "", "", "Data księgowania:", "Osoba");
            DruP("p07", "", "", "", "", "", "", "", "", "", "", d_ks, osoba);
        }

        public void A99()
        {
            // A99 only sets x to 1.
            x = 1;
        }
    }
}
