/*
 * Draws the NADRUK rows whose second column equals abcNADRUK as Verdana text down the page, one
 * row after another.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgDokumenty
{
    public partial class MR01DETAL : ReportBase
    {
        public void A70()
        {
            ilREK = DTVCount("NADRUK", 2, "==", abcNADRUK);
            // Starts _lporz at -1, so the first row is not treated as continuing an earlier row.
            _lporz = -1;
            _marg = 0;
            _size = 10;
            int wR = 0;
            int nB = 0; int sN = 0;
            if (0 < ilREK)
            {
                if (abcNADRUK == "C") LineMove(2, 1);
                y = GetPosY();
                yMaxDraw = 0;
                for (int i = 1; i <= ilREK; i++)
                {
                    keyVn = DTVReadKeyV("NADRUK", i, 2, "==", abcNADRUK);
                    marg = DTVRead("NADRUK", keyVn, 3);
                    size = DTVRead("NADRUK", keyVn, 4);
                    tekst = DTVRead("NADRUK", keyVn, 5);
                    bold = DTVRead("NADRUK", keyVn, 6);
                    lporz = DTVRead("NADRUK", keyVn, 7);
                    wR = DTVRead("NADRUK", keyVn, 8);
                    nB = DTVRead("NADRUK", keyVn, 9);
                    sN = DTVRead("NADRUK", keyVn, 10);
                    // When a row has the same lporz as the previous row and a margin at least as
                    // large, y steps back by yDraw so the row shares that row's line. Any other
                    // row clears yMaxDraw.
                    if (lporz == _lporz && marg >= _marg) { y -= yDraw; LineMove(1, -yDraw); } else yMaxDraw = 0;
                    Draw("STR", tekst, "Verdana", size, bold, wR, nB, sN, marg, y, 0);
                    y += yMaxDraw;
                    LineMove(1, yMaxDraw);
                    _lporz = lporz;
                    _marg = marg;
                }
                // Adds spacing after the block. This happens only when at least one row matched.
                LineMove(1, 2);
            }
        }

    }
}
