/*
 * Prints each NADRUK row whose column 2 equals abcNADRUK as Verdana text, moving y and the line
 * position down by yMaxDraw after each Draw. A row with the same lporz as the previous row and a
 * margin not left of it is drawn back on the previous line.
 */
using QualaTro.Algor;




namespace QualaTro.Report.M1.ZamFormularz
{
    public partial class ZAMFORMULARZV3 : ReportBase
    {
        public void A70()
        {
            ilREK = DTVCount("NADRUK", 2, "==", abcNADRUK);
            // The -1 starts the first row on a new line unless its own lporz is -1.
            _lporz = -1; _marg = 0;
            _size = 10;
            int e = 0; int s = 0; int s1 = 0;

            if (ilREK > 0)
            {
                LineMove(1, 2);

                if (abcNADRUK == "C") LineMove(2, 1);


                y = GetPosY(); yMaxDraw = 0;

                for (int iin = 1; iin <= ilREK; iin++)
                {

                    keyVn = DTVReadKeyV("NADRUK", iin, 2, "==", abcNADRUK);

                    marg = DTVRead("NADRUK", keyVn, 3);
                    size = DTVRead("NADRUK", keyVn, 4);
                    tekst = DTVRead("NADRUK", keyVn, 5);
                    bold = DTVRead("NADRUK", keyVn, 6);
                    lporz = DTVRead("NADRUK", keyVn, 7);
                    e = (int)DTVRead("NADRUK", keyVn, 8);
                    s = (int)DTVRead("NADRUK", keyVn, 9);
                    s1 = (int)DTVRead("NADRUK", keyVn, 10);

                    // To share a line, back y and the line position up by yDraw. Otherwise clear
                    // yMaxDraw before drawing the new line.
                    if (lporz == _lporz && marg >= _marg)
                    {
                        y = y - yDraw;
                        LineMove(1, -yDraw);
                    }
                    else yMaxDraw = 0;

                    Draw("STR", tekst, "Verdana", size, bold, e, s, s1, marg, y, 0);

                    // y and LineMove both advance by yMaxDraw, so they stay in step.
                    y = y + yMaxDraw;

                    LineMove(1, yMaxDraw);

                    _lporz = lporz;
                    _marg = marg;
                }
                LineMove(1, 2);



            }
        }
    }
}
