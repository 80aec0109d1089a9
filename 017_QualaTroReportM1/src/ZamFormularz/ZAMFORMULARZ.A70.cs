/*
 * Prints the NADRUK rows whose column 2 equals abcNADRUK in Verdana, one per line. A row with the
 * same order number as the row before, and a margin no smaller, steps back up to share the
 * previous row's line.
 */
namespace QualaTro.Report.M1.ZamFormularz
{
  using QualaTro.Algor;
  
  public partial class ZAMFORMULARZ : ReportBase
  {public void A70(){
    ilREK = DTVCount("NADRUK", 2, "==", abcNADRUK);
    _lporz = -1;
    _marg = 0;
    _size = 10;
    int poziom = 0;
    int x1a = 0;
    int x2a = 0;
    if (ilREK > 0)
    {
      LineMove(1, 2);
      if (abcNADRUK == "C")
      {
        LineMove(2, 1);
      }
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
        poziom = (int)DTVRead("NADRUK", keyVn, 8);
        x1a = (int)DTVRead("NADRUK", keyVn, 9);
        x2a = (int)DTVRead("NADRUK", keyVn, 10);
        // Continuation row: step back up by yDraw so this text lands on the previous row's line.
        // Any other row restarts yMaxDraw at zero.
        if (lporz == _lporz && marg >= _marg)
        {
          y = y - yDraw;
          LineMove(1, -yDraw);
        }
        else yMaxDraw = 0;
        Draw("STR", tekst, "Verdana", size, bold, poziom, x1a, x2a, marg, y, 0);

        // y and the line cursor advance together by the same amount so they stay in step.
        y = y + yMaxDraw;
        LineMove(1, yMaxDraw);

        // Keep this row's order number and margin for the next row's continuation test.
        _lporz = lporz;
        _marg = marg;
      }
      LineMove(1, 2);
    }
  }
  }
}
