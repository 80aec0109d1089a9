/*
 * Draws each NADRUK record whose second column equals abcNADRUK as one Verdana text piece. A
 * record with the same line number (column 7) as the previous one, and a margin at least as large,
 * steps y and LineMove back by yDraw to share that line.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.FaktRtfy
{
    ///<summary>
    ///GFAKTURARTF
    ///</summary>
    public partial class GFAKTURARTF : Algor.ReportBase
    {
        /// <summary>
        /// GFAKTURARTF A71
        /// </summary>
        public void A71()
        {
            ilREK = DTVCount("NADRUK", 2, "==", abcNADRUK);
            // -1 stops the first record from joining an earlier line unless its own line number is
            // -1.
            _lporz = -1;
            _marg = 0;
            _size = 10;
            int pozice = 0;
            int margl = 0;
            int rozsah = 0;
            if (ilREK > 0)
            {
                LineMove(1, 1);
                if (abcNADRUK == "C")
                {
                    LineMove(2, "p11");
                }
                // y is measured from the top margin, not from the page edge.
                y = GetPosY() - DF["margines_gora"];
                yMaxDraw = 0;
                for (int i = 1; i <= ilREK; i++)
                {
                    keyVn = DTVReadKeyV("NADRUK", i, 2, "==", abcNADRUK);
                    marg = DTVRead("NADRUK", keyVn, 3);
                    size = DTVRead("NADRUK", keyVn, 4);
                    tekst = DTVRead("NADRUK", keyVn, 5);
                    bold = DTVRead("NADRUK", keyVn, 6);
                    lporz = DTVRead("NADRUK", keyVn, 7);
                    pozice = DTVRead("NADRUK", keyVn, 8);
                    margl = DTVRead("NADRUK", keyVn, 9);
                    rozsah = DTVRead("NADRUK", keyVn, 10);
                    // Example: lporz 1 at margin 0, then lporz 1 at margin 50 share a line; a next
                    // lporz 1 at margin 20 starts a new one, since 20 < 50.
                    if ((lporz == _lporz) && (marg >= _marg)) { y = y - yDraw; LineMove(1, -(yDraw)); } else yMaxDraw = 0;
                    Draw("STR", tekst, "Verdana", size, bold, pozice, margl, rozsah, DF["margines_left"] + marg, y, 0);
                    // Advance by yMaxDraw, which is reset to 0 when a new row starts.
                    y = y + yMaxDraw;
                    LineMove(1, yMaxDraw);
                    _lporz = lporz; _marg = marg;
                }
                // Trailing gap, added only when at least one record matched.
                LineMove(1, 2);
            }
        }
    }
}
