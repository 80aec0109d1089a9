/*
 * Prints the NADRUK rows whose second column equals abcNADRUK, with one Verdana Draw call per row
 * using its margin, size, text, bold flag and the values in columns 8 to 10. A row with the same
 * order number as the one before it, at an equal or larger margin, goes back onto the previous
 * line. The local y and LineMove are always shifted by the same amounts.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.ZamFormularz
{
    public partial class ZAMFORMULARZV2 : ReportBase
    {
        public void A70()
        {
           ilREK = DTVCount("NADRUK",2,"==",abcNADRUK); 
            
            // -1 makes the first row start a new line unless its own order value is -1.
            _lporz = -1;
            _marg =0;
            _size = 10;
            int atLeft=0;
            int atRight=0;
            int atMore=0;
            

            if(ilREK > 0)
            {
                LineMove(1,2);
                if(abcNADRUK == "C")
                    LineMove(2,1);
                y = GetPosY();
                yMaxDraw = 0;
                for(int i = 1; i <=ilREK; i++)
                {
                    
                    keyVn = DTVReadKeyV("NADRUK",i,2,"==",abcNADRUK); 
                    marg =DTVRead("NADRUK",keyVn,3); // margines
                    size =DTVRead("NADRUK",keyVn,4); //size
                    tekst=DTVRead("NADRUK",keyVn,5); //text
                    bold =DTVRead("NADRUK",keyVn,6); //bold
                    lporz =DTVRead("NADRUK",keyVn,7);
                    atLeft=DTVRead("NADRUK",keyVn,8);
                    atRight=DTVRead("NADRUK",keyVn,9);
                    atMore=DTVRead("NADRUK",keyVn,10);
                    
                    // Rows 3 at margin 0, then 3 at margin 50, share one line.
                    if(lporz == _lporz && marg >= _marg)
                    {
                        y -= yDraw;
                        LineMove(1,-yDraw);
                    }
                    else yMaxDraw = 0;
                    
                    Draw("STR",tekst,"Verdana",size,bold,atLeft,atRight,atMore,marg,y,0);
                    
                    // Advance by yMaxDraw, which is reset to zero when a new line starts.
                    y += yMaxDraw;
                    LineMove(1,yMaxDraw);
                    // Kept for comparison with the next row.
                    _lporz = lporz;
                    _marg = marg;
                }
                LineMove(1,2);
            }
        }
    }
}
