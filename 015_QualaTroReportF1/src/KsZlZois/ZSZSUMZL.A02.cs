/*
 * Prints a block of rows from the "KONRM" data table in sorted order, framed by blank "p13" lines.
 * It keeps running totals of the third and fourth columns in two fields.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsZlZois
{
    public partial class ZSZSUMZL : ReportBase
    {
        /// <summary>
        /// Running totals that A02 adds to for every row. They are not reset here, so their values
        /// carry over between calls.
        /// </summary>
        dynamic wn_s;
        dynamic ma_s;

        public void A02() {
            LineMove(-1, "p03");
            DruP("p13"  , ""  , ""  , ""  , ""  , ""  );
            DTVSort("KONRM");
            r = DTVCount("KONRM");
            // Positions are 1-based and run up to the count inclusive.
            for (int ss = 1; ss <= r; ss++)
            {
                KeyV = DTVReadKeyV("KONRM", ss);
                t = DTVTabl("KONRM", KeyV);
                // Only the first row prints t[2] and its looked-up name. With three rows, rows 2
                // and 3 print both blank.
                if (ss == 1)
                    nazwa = DTVRead("K2", t[2], 3);
                else
                {
                    nazwa = "";
                    t[2] = "";
                }
                DruY("p12"  , t[2]  , nazwa  , t[1]  , t[3]  , t[4]);
                wn_s = wn_s + t[3];
                ma_s = ma_s + t[4];
            }
            // Dropped only after the loop, which still reads rows from it.
            DTVRemove("KONRM");
            LineMove(-1, "p13");
            DruP("p13"  , ""  , ""  , ""  , ""  , ""  );
        }
    }
}
