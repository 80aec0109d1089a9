/*
 * Prints one summary block. The STK and STN views each get an optional subgroup heading in layout
 * p05, then their rows are printed through the column map tm, and then the view is removed. A
 * Razem row and the ST2 rows follow in layout p04.
 */
using QualaTro.Algor;

namespace QualaTro.Report.S1.StWydruki1
{
    public partial class ZESTAWIENIEST : ReportBase
    {
        public void A03()
        {
            this.LineMove(1, "p04");
            this.r = DTVCount("STK");
            // The heading row is printed only when STK has rows, but DTVDru and DTVRemove still
            // run when it is empty.
            if (r > 0)
            {
                DruP("p05", "", "W tym s.k.u.p.", "", "", "", "", "", "", "", "", "", 0, 0, 0, 0, 0);
                this.LineMove(-1, "p05");
            }
            this.tm = Tabl(-1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, 2, 3, 4, 5, 6);
            DTVDru("STK", "p05", "tm");
            DTVRemove("STK");
            this.r = DTVCount("STN");
            if (r > 0)
            {
                DruP("p05", "", "W tym n.s.k.u.p.", "", " ", " ", " ", "", "", "", "", "", 0, 0, 0, 0, 0);
                this.LineMove(-1, "p05");
            }
            this.tm = Tabl(-1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, 2, 3, 4, 5, 6);
            DTVDru("STN", "p05", "tm");
            DTVRemove("STN");
            // The Razem row shows lp - 1, using the lp value from before this method resets it.
            DruP("p04", "Razem", "", "", "", "", "", "", "", ToString(lp - 1), "", "", "", 0, 0, 0, 0, 0);
            this.LineMove(-1, "p04");
            this.tm = Tabl(-1, -1, 7, -1, -1, -1, -1, -1, -1, -1, -1, 2, 3, 4, 5, 6);
            DTVDru("ST2", "p04", "tm");
            DTVRemove("ST2");
            this.lp = 1;
            this.LineMove(1, "p04");
            // A new page starts only when n_strona is set.
            if (this.n_strona)
                this.NowaStrona();
        }
    }
}
