/*
 * Prints a block whose column count comes from TKlient[17]. For 2, 3 or 4 it uses style q02, q03
 * or q04 and prints that many values from slots starting at 18, then from slots starting at 22,
 * then a "Podpis i data" row; any other count prints nothing.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgDokumenty
{
  public partial class MR01NETTOZ : ReportBase
  {
    public void A83()
    {
      if (TKlient[17] == 2)
      {
        // The three branches run the same steps and differ only in style and argument count, so an
        // edit to one usually belongs in all three.
        LineMoveAwans(1, "q02");
        LineMin(8, "q02");
        LineMove(1, "q02");
        DTVDru("FK", "p04", "tp");
        LineMove(2, "q02");
        DruP("q02",TKlient[18],TKlient[19]);
        LineMove(1, "q02");
        DruP("q02",TKlient[22],TKlient[23]);
        DruP("q02","Podpis i data","Podpis i data");
      }
      else if (TKlient[17] == 3)
      {
        LineMoveAwans(1, "q03");
        LineMin(8, "q03");
        LineMove(1, "q03");
        DTVDru("FK", "p04", "tp");
        LineMove(2, "q03");
        // With three columns the rows use slots 18–20 and 22–24, leaving 21 and 25 unread.
        DruP("q03",TKlient[18],TKlient[19],TKlient[20]);
        LineMove(1, "q03");
        DruP("q03",TKlient[22],TKlient[23],TKlient[24]);
        DruP("q03","Podpis i data","Podpis i data","Podpis i data");
      }
      else if (TKlient[17] == 4)
      {
        LineMoveAwans(1, "q04");
        LineMin(8, "q04");
        LineMove(1, "q04");
        DTVDru("FK", "p04", "tp");
        LineMove(2, "q04");
        DruP("q04",TKlient[18],TKlient[19],TKlient[20],TKlient[21]);
        LineMove(1, "q04");
        DruP("q04",TKlient[22],TKlient[23],TKlient[24],TKlient[25]);
        DruP("q04","Podpis i data","Podpis i data","Podpis i data","Podpis i data");
      }
    }
  }
}
