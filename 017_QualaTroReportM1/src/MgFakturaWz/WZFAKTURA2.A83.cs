/*
 * Prints a closing block whose width follows TKlient[17]. A value of 2, 3 or 4 picks a layout with
 * that many text columns, and any other value prints nothing. Every branch runs the same order of
 * steps: line moves, a DTVDru call, an optional weight line, two rows of TKlient texts, a row of
 * "Podpis i data" captions, then supplier and order numbers taken from TZam. The accumulated
 * weight is used here and cleared afterwards.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgFakturaWz
{
  public partial class WZFAKTURA2 : ReportBase
  {
    public void A83()
    {
      // Branch N uses layout qN and prints TKlient entries 18 to 17+N and 22 to 21+N. For example,
      // value 3 prints entries 18–20 and 22–24.
      if (this.TKlient[17] == 2)
      {
        this.LineMoveAwans(1, "q02");
        this.LineMin(8, "q02");
        this.LineMove(1, "q02");
        this.DTVDru("FK", "p04", "tp");
        this.LineMove(1, "q02");
        // A zero weight skips this line, and the reset after it means a later call prints no
        // weight unless waga is set again.
        if (this.waga != 0M)
          this.DruP("q04", "Waga towaru: " + ToString(this.waga) + " kg", "", "", "");
        this.waga = 0M;
        this.LineMove(1, "q02");
        this.DruP("q02", this.TKlient[18], this.TKlient[19]);
        this.LineMove(1, "q02");
        this.DruP("q02", this.TKlient[22], this.TKlient[23]);
        this.DruP("q02", "Podpis i data", "Podpis i data");
        this.LineMove(2, "q02");
        // "NIE" marks an unset TZam entry, so only other values are printed, with the supplier
        // number ahead of the order number.
        if (this.TZam[1] != "NIE")
          this.DruP("q05", "Nr dostawcy:", this.TZam[1]);
        if (this.TZam[0] != "NIE")
          this.DruP("q05", "Nr zamówienia:", this.TZam[0]);
      }
      else if (this.TKlient[17] == 3)
      {
        this.LineMoveAwans(1, "q03");
        this.LineMin(8, "q03");
        this.LineMove(1, "q03");
        this.DTVDru("FK", "p04", "tp");
        this.LineMove(1, "q02");
        if (this.waga != 0M)
          this.DruP("q04", "Waga towaru: " + ToString(this.waga) + " kg", "", "", "");
        this.waga = 0M;
        this.LineMove(1, "q02");
        // Three columns, one per entry 18–20, under layout q03.
        this.DruP("q03", this.TKlient[18], this.TKlient[19], this.TKlient[20]);
        this.LineMove(1, "q03");
        this.DruP("q03", this.TKlient[22], this.TKlient[23], this.TKlient[24]);
        this.DruP("q03", "Podpis i data", "Podpis i data", "Podpis i data");
        this.LineMove(2, "q02");
        if (this.TZam[1] != "NIE")
          this.DruP("q05", "Nr dostawcy:", this.TZam[1]);
        if (this.TZam[0] != "NIE")
          this.DruP("q05", "Nr zamówienia:", this.TZam[0]);
      }
      else if (this.TKlient[17] == 4)
      {
        this.LineMoveAwans(1, "q04");
        this.LineMin(8, "q04");
        this.LineMove(1, "q04");
        this.DTVDru("FK", "p04", "tp");
        this.LineMove(1, "q02");
        if (this.waga != 0M)
          this.DruP("q04", "Waga towaru: " + ToString(this.waga) + " kg", "", "", "");
        this.waga = 0M;
        this.LineMove(1, "q02");
        // Four columns, entries 18–21 here and 22–25 below, each with its own caption.
        this.DruP("q04", this.TKlient[18], this.TKlient[19], this.TKlient[20], this.TKlient[21]);
        this.LineMove(1, "q04");
        this.DruP("q04", this.TKlient[22], this.TKlient[23], this.TKlient[24], this.TKlient[25]);
        this.DruP("q04", "Podpis i data", "Podpis i data", "Podpis i data", "Podpis i data");
        this.LineMove(2, "q02");
        if (this.TZam[1] != "NIE")
          this.DruP("q05", "Nr dostawcy:", this.TZam[1]);
        if (this.TZam[0] != "NIE")
          this.DruP("q05", "Nr zamówienia:", this.TZam[0]);
      }
    }
  }
}
