/*
 * Draws the rows of the NADRUK table whose column 2 equals abcNADRUK as Verdana text, one row per
 * Draw call. Each row supplies its margin, size, text, bold flag, order number and three further
 * draw arguments, and after each row the y position and LineMove advance by yMaxDraw.
 */
using QualaTro.Algor;


namespace QualaTro.Report.M1.MgDokumenty
{
  public partial class MR01VAT : ReportBase
  {
    public void A70()
    {
      ilREK = DTVCount("NADRUK", 2, "==", abcNADRUK);
      // -1 means the first row can never match a previous order number, so it always starts a new
      // line.
      _lporz = -1;
      _marg = 0;
      _size = 10;
      var e = 0;
      var a = 0;
      var f = 0;
      if (ilREK>0)
      {
        if (abcNADRUK == "C") LineMove(2, 1);
        y = GetPosY();
        yMaxDraw = 0;
        for (int i = 1; i <= ilREK;  i++) 
        {
          keyVn = DTVReadKeyV("NADRUK", i, 2, "==", abcNADRUK);

            marg = DTVRead("NADRUK", keyVn, 3);		
			      size = DTVRead("NADRUK", keyVn, 4);		
			      tekst = DTVRead("NADRUK", keyVn, 5);		
			      bold = DTVRead("NADRUK", keyVn, 6);			
			      lporz = DTVRead("NADRUK", keyVn, 7);
            e = DTVRead("NADRUK", keyVn, 8);
            a = DTVRead("NADRUK", keyVn, 9);
            f = DTVRead("NADRUK", keyVn, 10);

            // A repeated order number with a margin not left of the previous one steps back by
            // yDraw, so this text shares the previous line.
            if (lporz == _lporz  &&  marg >= _marg)
            {
              y = y - yDraw;
              LineMove(1, -yDraw);
            }
            else yMaxDraw = 0;
            Draw("STR", tekst, "Verdana", size, bold, e, a, f, marg, y, 0);  
            y = y + yMaxDraw;
            LineMove(1, yMaxDraw);
            _lporz = lporz; _marg = marg;
        } 
        LineMove(1, 2);
      }	
    }
  }
}
