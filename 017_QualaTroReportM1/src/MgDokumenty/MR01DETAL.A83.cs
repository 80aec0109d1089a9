/*
 * Prints a block of one to four columns, with the count taken from TKlient[17]. Each branch moves
 * lines, calls DTVDru and runs A70 in mode "B", then prints two rows of captions from TKlient and
 * a row of fixed captions through layout q02, q03 or q04.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgDokumenty
{
  public partial class MR01DETAL : ReportBase
  {
    public void A83()
    {
      // A count of 1 still uses the two-column layout q02 and passes empty strings for the second
      // column.
      if (this.TKlient[17] == 1)
      {
        this.LineMoveAwans(1, "q02");
        this.LineMin(8, "q02");
        this.LineMove(1, "q02");
        this.DTVDru("FK", "p04", "tp");
        this.LineMove(1, "q02");
        this.abcNADRUK = (object) "B";
        this.A70();
        this.DruP("q02", this.TKlient[18], "");
        this.LineMove(1, "q02");
        this.DruP("q02", this.TKlient[22], "");
        this.DruP("q02", "Podpis i data", "");
      }
      else if (this.TKlient[17] == 2)
      {
        this.LineMoveAwans(1, "q02");
        this.LineMin(8, "q02");
        this.LineMove(1, "q02");
        this.DTVDru("FK", "p04", "tp");
        this.LineMove(1, "q02");
        this.abcNADRUK = (object) "B";
        this.A70();
        this.DruP("q02", this.TKlient[18], this.TKlient[19]);
        this.LineMove(1, "q02");
        this.DruP("q02", this.TKlient[22], this.TKlient[23]);
        this.DruP("q02", "Podpis i data", "Podpis i data");
      }
      else if (this.TKlient[17] == 3)
      {
        // This branch starts with LineMin, not with the LineMoveAwans call the other branches make
        // first.
        this.LineMin(8, "q03");
        this.LineMove(1, "q03");
        this.DTVDru("FK", "p04", "tp");
        this.LineMove(1, "q03");
        this.abcNADRUK = (object) "B";
        this.A70();
        // Column n reads TKlient[17+n] in the first row and TKlient[21+n] in the second. For
        // example, column 3 reads indexes 20 and 24.
        this.DruP("q03", this.TKlient[18], this.TKlient[19], this.TKlient[20]);
        this.LineMove(1, "q03");
        this.DruP("q03", this.TKlient[22], this.TKlient[23], this.TKlient[24]);
        this.DruP("q03", "Podpis i data", "Podpis i data", "Podpis i data");
      }
      else if (this.TKlient[17] == 4)
      {
        this.LineMoveAwans(1, "q04");
        this.LineMin(8, "q04");
        this.LineMove(1, "q04");
        this.DTVDru("FK", "p04", "tp");
        this.LineMove(1, "q04");
        this.abcNADRUK = (object) "B";
        this.A70();
        this.DruP("q04", this.TKlient[18], this.TKlient[19], this.TKlient[20], this.TKlient[21]);
        this.LineMove(1, "q04");
        this.DruP("q04", this.TKlient[22], this.TKlient[23], this.TKlient[24], this.TKlient[25]);
        this.DruP("q04", "Podpis i data", "Podpis i data", "Podpis i data", "Podpis i data");
      }
      // This runs for every count. A value outside 1 to 4 prints no block and reaches only this
      // call.
      this.abcNADRUK = (object) "C";
      this.A70();
    }
  }
}
