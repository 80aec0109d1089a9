/*
 * A03 prints and removes the SUM row and counts its calls in il_kontr; A04, when sortg is "2",
 * reads that count and then resets it.
 */
namespace QualaTro.Report.F1.RozWiekowe
{
    using QualaTro.Algor;

    public partial class STRWIEKOWE : ReportBase
    {
        public void A03()
        {
            this.b = true;
            this.tp = this.Tabl(1, 2, -1, -1, -1, 3, 4, 5, 6, 7, 8, 9, 10, 11);
            this.DTVDru("SUM", "p13", "tp");
            this.DTVRemove("SUM");

            this.il_kontr += 1;
        } // end proc

        public void A04()
        {
            if (this.sortg == "2")
            {
                // KON prints only after two or more A03 calls since the last reset, e.g. one call
                // leaves il_kontr at 1 and skips it; KON is removed either way.
                if (this.il_kontr > 1)
                {
                    this.tp = this.Tabl(1, 2, -1, -1, -1, -1, 3, 4, 5, 6, 7, 8, 9, 10);
                    this.DTVDru("KON", "p13", "tp");
                }

                this.DTVRemove("KON");
                this.il_kontr = 0;
            }
            else
            {
                this.tp = this.Tabl(-1, 1, -1, -1, -1, 2, 3, 4, 5, 6, 7, 8, 9);
                this.DTVDru("OGOLEM", "p09", "tp");
            }
        } // end proc
    } // end class
} // end ns
