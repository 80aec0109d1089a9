/*
 * Prints the NADRUK rows whose second column equals abcNADRUK as Verdana text, one row after
 * another, moving the vertical position down after each row and adding a small gap at the end.
 */
using QualaTro.Algor;
using QualaTro.Report;

namespace QualaTro.Report.M1.MgDokumenty
{
  public partial class MR01ILOSCIOWY : QualaTro.Algor.ReportBase
  {
    public void A70()
    {
      this.ilREK = this.DTVCount("NADRUK", 2, "==", this.abcNADRUK);
      // A previous number of -1 keeps the first row from being joined to an earlier line, unless
      // its own number is -1 and its margin is not negative.
      this._lporz = (object) -1;
      this._marg = (object) 0;
      this._size = (object) 10;
      int rr = 0;
      int st = 0;
      int vw = 0;
      if (this.ilREK > 0)
      {
        if (this.abcNADRUK == "C")
          this.LineMove(2, 1);
        this.y = (object) this.GetPosY();
        this.yMaxDraw = (object) 0;
        for (int keyVn = 1; keyVn <= this.ilREK; ++keyVn)
        {
          this.keyVn = this.DTVReadKeyV("NADRUK", keyVn, 2, "==", this.abcNADRUK);
          this.marg = this.DTVRead("NADRUK", this.keyVn, 3);
          this.size = this.DTVRead("NADRUK", this.keyVn, 4);
          this.tekst = this.DTVRead("NADRUK", this.keyVn, 5);
          this.bold = this.DTVRead("NADRUK", this.keyVn, 6);
          this.lporz = this.DTVRead("NADRUK", this.keyVn, 7);
          rr = (int) this.DTVRead("NADRUK", this.keyVn, 8);
          st = (int) this.DTVRead("NADRUK", this.keyVn, 9);
          vw = (int) this.DTVRead("NADRUK", this.keyVn, 10);
          // A row with the same number as the previous row and a margin at least as large is moved
          // back up by yDraw, so it is drawn on the previous row's line instead of below it.
          if (this.lporz == this._lporz && this.marg >= this._marg)
          {
            this.y = this.y - this.yDraw;
            this.LineMove(1, -this.yDraw);
          }
          this.Draw("STR", this.tekst, "Verdana", this.size, this.bold, rr, st, vw, this.marg, this.y, 0);
          this.y = this.y + this.yMaxDraw;
          this.LineMove(1, this.yMaxDraw);
          this._lporz = this.lporz;
          this._marg = this.marg;
        }
        this.LineMove(1, 2);
      }
    }
  }
}
