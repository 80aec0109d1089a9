/*
 * Sets up the layout of the MGSTREFAS1 report by overriding Init from ReportBase with a fixed
 * series of calls to inherited helpers. It first registers entries under string row keys with Rtf,
 * three for each x key and five for each p key. It then calls Rozmiar, Skala and
 * SeparatorBeforeFirstColumn, and finally applies FormatRow and top and bottom borders to most of
 * those keys. Init keeps no state of its own, so any effect lives in what the base helpers record.
 */
namespace QualaTro.Report.M1.MgStrefa {
  using System.Drawing;
  using QualaTro.Algor;

  public partial class MGSTREFAS1: ReportBase {

    /// <summary>
    /// Every argument is a literal, so the resulting layout depends only on these values and on how
    /// the base helpers treat them.
    /// </summary>
    public override void Init() {
      // The x00 to x04 keys each get three Rtf calls with the format strings 37X, 5X and 43X in
      // that order, all in Tahoma10 with DarkSlateGray and White; they differ only in alignment
      // and, for x04, in the boolean argument.
      Rtf("x00","37X",Fonts.Tahoma10, Alignment.Left,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
      Rtf("x00","5X",Fonts.Tahoma10, Alignment.Left,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
      Rtf("x00","43X",Fonts.Tahoma10, Alignment.Left,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
      // x01 centres all three entries, while x00 aligns all three left.
      Rtf("x01","37X",Fonts.Tahoma10, Alignment.Center,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
      Rtf("x01","5X",Fonts.Tahoma10, Alignment.Center,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
      Rtf("x01","43X",Fonts.Tahoma10, Alignment.Center,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
      // x02 and x03 both right-align the first entry and centre the middle one; they differ only
      // in the last entry, left for x02 and right for x03.
      Rtf("x02","37X",Fonts.Tahoma10, Alignment.Right,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
      Rtf("x02","5X",Fonts.Tahoma10, Alignment.Center,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
      Rtf("x02","43X",Fonts.Tahoma10, Alignment.Left,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
      Rtf("x03","37X",Fonts.Tahoma10, Alignment.Right,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
      Rtf("x03","5X",Fonts.Tahoma10, Alignment.Center,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
      Rtf("x03","43X",Fonts.Tahoma10, Alignment.Right,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
      // x04 is the only key in this method passed false as the boolean argument, and it is also
      // the key given to SeparatorBeforeFirstColumn below.
      Rtf("x04","37X",Fonts.Tahoma10, Alignment.Right,false,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
      Rtf("x04","5X",Fonts.Tahoma10, Alignment.Left,false,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
      Rtf("x04","43X",Fonts.Tahoma10, Alignment.Left,false,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);

      // p21 and p22 each get five Rtf calls with identical settings: Arial11, centred, Black,
      // true, and the format strings 27X, 11X, 16X, 16X and 15X.
      Rtf("p21","27X",Fonts.Arial11, Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("p21","11X",Fonts.Arial11, Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("p21","16X",Fonts.Arial11, Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("p21","16X",Fonts.Arial11, Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("p21","15X",Fonts.Arial11, Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("p22","27X",Fonts.Arial11, Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("p22","11X",Fonts.Arial11, Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("p22","16X",Fonts.Arial11, Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("p22","16X",Fonts.Arial11, Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("p22","15X",Fonts.Arial11, Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      // p00 has the same five-entry layout as p01 and p02 but in Red instead of Black; its first
      // entry is a left-aligned 27X text and the other four use right-aligned numeric patterns.
      Rtf("p00","27X",Fonts.Arial11, Alignment.Left,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
      // This pattern has no digit places after the point, while the three patterns that follow
      // keep two.
      Rtf("p00","##### ##0.",Fonts.Arial11, Alignment.Right,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
      Rtf("p00","###### ### ##0.00",Fonts.Arial11, Alignment.Right,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
      Rtf("p00","###### ### ##0.00",Fonts.Arial11, Alignment.Right,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
      Rtf("p00","###### ### ##0.00",Fonts.Arial11, Alignment.Right,true,KnownColor.Red,KnownColor.Red,KnownColor.White);

      // p01 and p02 match p00 entry for entry except for the colour.
      Rtf("p01","27X",Fonts.Arial11, Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("p01","##### ##0.",Fonts.Arial11, Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("p01","###### ### ##0.00",Fonts.Arial11, Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("p01","###### ### ##0.00",Fonts.Arial11, Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("p01","###### ### ##0.00",Fonts.Arial11, Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("p02","27X",Fonts.Arial11, Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("p02","##### ##0.",Fonts.Arial11, Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("p02","###### ### ##0.00",Fonts.Arial11, Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("p02","###### ### ##0.00",Fonts.Arial11, Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf("p02","###### ### ##0.00",Fonts.Arial11, Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      // These numbers are passed to the base helpers as they stand; nothing in this method derives
      // them.
      Rozmiar(0,0);
      Skala(1,93);
      SeparatorBeforeFirstColumn("x04",false);

      // FormatRow and the border calls refer only to keys registered above; x00 and p00 get no
      // FormatRow or border call here. The x rows use CourierNew10 and DarkSlateGray, the same
      // colour as their entries.
      FormatRow("x01",4,0,5,4,2,Fonts.CourierNew10,KnownColor.DarkSlateGray);
      TopBorder("x01",0,3,1,4,KnownColor.DarkSlateGray);
      BottomBorder("x01",0,3,1,2,0,KnownColor.DarkSlateGray);
      FormatRow("x02",0,0,5,0,0,Fonts.CourierNew10,KnownColor.DarkSlateGray);
      FormatRow("x03",0,0,5,0,0,Fonts.CourierNew10,KnownColor.DarkSlateGray);
      FormatRow("x04",1,0,5,0,2,Fonts.CourierNew10,KnownColor.DarkSlateGray);
      BottomBorder("x04",0,3,1,2,0,KnownColor.DarkSlateGray);
      // The p rows use CourierNew12 and Black; p02 differs from p01 in its first, fourth and fifth
      // numeric arguments.
      FormatRow("p01",1,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);
      FormatRow("p02",4,0,0,3,5,Fonts.CourierNew12,KnownColor.Black);
      FormatRow("p21",2,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);
      FormatRow("p22",1,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);
      // p01 is the only p key whose TopBorder gets 0 rather than 5 as its second argument.
      TopBorder("p01",0,0,0,2,KnownColor.Black);
      BottomBorder("p01",0,5,1,2,0,KnownColor.Black);
      TopBorder("p02",0,5,1,4,KnownColor.Black);
      BottomBorder("p02",0,5,2,4,0,KnownColor.Black);
      // p21 and p22 get identical top and bottom border arguments, just as their Rtf entries above
      // are identical.
      TopBorder("p21",0,5,2,2,KnownColor.Black);
      BottomBorder("p21",0,5,2,2,0,KnownColor.Black);
      TopBorder("p22",0,5,2,2,KnownColor.Black);
      BottomBorder("p22",0,5,2,2,0,KnownColor.Black);
    }
  }
}
