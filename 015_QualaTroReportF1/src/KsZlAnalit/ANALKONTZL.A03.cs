/*
 * For each key in WAL3P, fetches the WAL3P, WAL3B and WAL3N rows under that key and prints them
 * twice, once for each AutoMin(by) call. It then passes the WAL3N columns 5 and 6 to A10 and
 * finally drops all three tables.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsZlAnalit
{
    public partial class ANALKONTZL : ReportBase
    {

        public void A03()
        {

            nazwa_kon = "";
            // Keys are read by 1-based index, so the loop runs from 1 to the count inclusive; a
            // count of zero prints nothing.
            r = DTVCount("WAL3P");
            for (int i = 1; i <= r; i++)
            {
                KeyV = DTVReadKeyV("WAL3P", i);
                dtp = DTVTabl("WAL3P", KeyV);
                dtb = DTVTabl("WAL3B", KeyV);
                dtn = DTVTabl("WAL3N", KeyV);
                for (int by = 0; by <= 1; by++)
                {
                    AutoMin(by);
                    // A nonzero column 5 or 6 in the WAL3B row selects the fuller layout, which
                    // prints the WAL3P, WAL3B and WAL3N rows as separate lines.
                    if (dtb[5] != decimal.Zero || dtb[6] != decimal.Zero)
                    {
                        DruP("p02", "", "", "", "", "", "", "", "", "", "", "", "", "", "", dtp[4], dtp[5], dtp[6]);
                        DruP("p03", dtp[2], "", "", "", "", "", "", "", "", "", "", "", "", "", dtb[4], dtb[5], dtb[6]);

                        LineMove(-1, "p02");
                        il_linii = DruY("e02", null, null, null, null, null, dtp[3], null, null, null, null, null, null, null, null, null, null, null);
                        // Moves back a second time only when DruY returns a positive value.
                        if (il_linii > 0)
                        {
                            LineMove(-1, "e02");
                        }
                        DruP("p03", "", "", "", "", "", "", "", "", "", "", "", "", "", "", dtn[4], dtn[5], dtn[6]);
                    }
                    else
                    {
                        DruP("p02", dtp[2], "", "", "", "", "", "", "", "", "", "", "", "", "", dtp[4], dtp[5], dtp[6]);
                        LineMove(-1, "p02");
                        DruY("e02", "", "", "", "", "", dtp[3], "", "", "", "", "", "", "", "", "", "", "");
                    };

                    wn = dtn[5];
                    ma = dtn[6];
                    px = "p03";
                    A10();
                }


            }
            // Removal waits until every key is printed, because each pass reads all three tables.
            DTVRemove("WAL3P");
            DTVRemove("WAL3B");
            DTVRemove("WAL3N");
            kon_old = "";


        }
    }
}
