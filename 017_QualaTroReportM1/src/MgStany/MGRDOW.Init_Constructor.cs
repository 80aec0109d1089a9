/*
 * Sets up the MGRDOW report's layout by overriding Init with a fixed sequence of calls inherited
 * from ReportBase. First come Rtf calls grouped by key: three for each x key and seven for each p
 * key, each passing a second argument, a font, an alignment, a flag and three colors. Then Rozmiar
 * and Skala get fixed arguments, and FormatRow, TopBorder and BottomBorder adjust keys that
 * already received Rtf calls. Every value is a literal and no state is kept here, so changing the
 * layout means editing these calls in place.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgStany {
 public partial class MGRDOW: ReportBase {
  /// <summary>
  /// All x keys pass the colors DarkSlateGray, DarkSlateGray, White, and all p keys pass White as
  /// the third color. The p keys differ only in the first two colors: Black for most of them, Red
  /// for p00 and Navy for p02.
  /// </summary>
  public override void Init() {
   // x00 centers all three entries and x01 right-aligns all three. From x02 on, alignment differs
   // per entry: x02, for example, is Left, Right, Center.
   Rtf("x00","37X",Fonts.Tahoma10,Alignment.Center,true,   KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
   Rtf("x00", "5X",Fonts.Tahoma10,Alignment.Center,true,   KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
   Rtf("x00","43X",Fonts.Tahoma10,Alignment.Center,true,   KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
   Rtf("x01","37X",Fonts.Tahoma10,Alignment.Right, true,   KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
   Rtf("x01", "5X",Fonts.Tahoma10,Alignment.Right, true,   KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
   Rtf("x01","43X",Fonts.Tahoma10,Alignment.Right, true,   KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
   Rtf("x02","37X",Fonts.Tahoma10,Alignment.Left,  true,   KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
   Rtf("x02", "5X",Fonts.Tahoma10,Alignment.Right, true,   KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
   Rtf("x02","43X",Fonts.Tahoma10,Alignment.Center,true,   KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
   Rtf("x03","37X",Fonts.Tahoma10,Alignment.Left,  true,   KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
   Rtf("x03", "5X",Fonts.Tahoma10,Alignment.Right, true,   KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
   Rtf("x03","43X",Fonts.Tahoma10,Alignment.Left,  true,   KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
   // x04 is the only x key whose Rtf calls pass false as the fifth argument; x00 to x03 pass true.
   Rtf("x04","37X",Fonts.Tahoma10,Alignment.Left,  false,  KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
   Rtf("x04", "5X",Fonts.Tahoma10,Alignment.Center,false,  KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
   Rtf("x04","43X",Fonts.Tahoma10,Alignment.Center,false,  KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);

   // p21 and p22 are identical call for call: Verdana9, right-aligned and black. Their second
   // arguments are 4X, 6X and 28X, then 16X four times, and the numbers sum to 102.
   Rtf("p21","4X" ,Fonts.Verdana9,Alignment.Right, true,   KnownColor.Black,KnownColor.Black,KnownColor.White);
   Rtf("p21","6X" ,Fonts.Verdana9,Alignment.Right, true,   KnownColor.Black,KnownColor.Black,KnownColor.White);
   Rtf("p21","28X",Fonts.Verdana9,Alignment.Right, true,   KnownColor.Black,KnownColor.Black,KnownColor.White);
   Rtf("p21","16X",Fonts.Verdana9,Alignment.Right, true,   KnownColor.Black,KnownColor.Black,KnownColor.White);
   Rtf("p21","16X",Fonts.Verdana9,Alignment.Right, true,   KnownColor.Black,KnownColor.Black,KnownColor.White);
   Rtf("p21","16X",Fonts.Verdana9,Alignment.Right, true,   KnownColor.Black,KnownColor.Black,KnownColor.White);
   Rtf("p21","16X",Fonts.Verdana9,Alignment.Right, true,   KnownColor.Black,KnownColor.Black,KnownColor.White);
   Rtf("p22","4X",Fonts.Verdana9,Alignment.Right, true,   KnownColor.Black,KnownColor.Black,KnownColor.White);
   Rtf("p22","6X",Fonts.Verdana9,Alignment.Right, true,   KnownColor.Black,KnownColor.Black,KnownColor.White);
   Rtf("p22","28X",Fonts.Verdana9,Alignment.Right, true,   KnownColor.Black,KnownColor.Black,KnownColor.White);
   Rtf("p22","16X",Fonts.Verdana9,Alignment.Right, true,   KnownColor.Black,KnownColor.Black,KnownColor.White);
   Rtf("p22","16X",Fonts.Verdana9,Alignment.Right, true,   KnownColor.Black,KnownColor.Black,KnownColor.White);
   Rtf("p22","16X",Fonts.Verdana9,Alignment.Right, true,   KnownColor.Black,KnownColor.Black,KnownColor.White);
   Rtf("p22","16X",Fonts.Verdana9,Alignment.Right, true,   KnownColor.Black,KnownColor.Black,KnownColor.White);

   // p00 repeats the 4X, 6X, 28X start but splits the tail as 15X, 17X, 15X, 17X. That still sums
   // to 102, as in p21 and p22.
   Rtf("p00","4X" ,Fonts.Verdana9 ,Alignment.Right ,true, KnownColor.Red ,KnownColor.Red ,KnownColor.White);
   Rtf("p00","6X" ,Fonts.Verdana9 ,Alignment.Right ,true, KnownColor.Red ,KnownColor.Red ,KnownColor.White);
   Rtf("p00","28X",Fonts.Verdana9 ,Alignment.Right ,true, KnownColor.Red ,KnownColor.Red ,KnownColor.White);
   Rtf("p00","15X",Fonts.Verdana9 ,Alignment.Right ,true, KnownColor.Red ,KnownColor.Red ,KnownColor.White);
   Rtf("p00","17X",Fonts.Verdana9 ,Alignment.Right ,true, KnownColor.Red ,KnownColor.Red ,KnownColor.White);
   Rtf("p00","15X",Fonts.Verdana9 ,Alignment.Right ,true, KnownColor.Red ,KnownColor.Red ,KnownColor.White);
   Rtf("p00","17X",Fonts.Verdana9 ,Alignment.Right ,true, KnownColor.Red ,KnownColor.Red ,KnownColor.White);

   // From p01 to p04, the first three entries keep the 4X/6X/28X pattern with centered alignment,
   // while the last four take a brace-wrapped numeric pattern instead and are left-aligned.
   Rtf("p01","4X",Fonts.Verdana9,Alignment.Center, true,  KnownColor.Black,KnownColor.Black,KnownColor.White);
   Rtf("p01","6X",Fonts.Verdana9,Alignment.Center, true,  KnownColor.Black,KnownColor.Black,KnownColor.White);
   Rtf("p01","28X",Fonts.Verdana9,Alignment.Center, true,  KnownColor.Black,KnownColor.Black,KnownColor.White);
   // In .NET custom numeric format terms, the ;-separated sections are for positive, negative and
   // zero values. Under ##0.## a positive 12.5 prints as 12.5, while under ##0.00 it prints as
   // 12.50. The negative section here always keeps two decimals, and its minus is a literal
   // because a negative section replaces the automatic sign. A zero prints as the single space of
   // the last section.
   Rtf("p01","{######## ### ##0.##;-######## ### ##0.00; }",
                         Fonts.Verdana9,Alignment.Left, true,  KnownColor.Black,KnownColor.Black,KnownColor.White);
   Rtf("p01","{######## ### ##0.00;-######## ### ##0.00; }",
                         Fonts.Verdana9,Alignment.Left, true,  KnownColor.Black,KnownColor.Black,KnownColor.White);
   // This third pattern drops trailing decimals for negatives too, so -12.5 prints as -12.5. The
   // second and fourth patterns keep two decimals for both signs.
   Rtf("p01","{######## ### ##0.##;-######## ### ##0.##; }",
                         Fonts.Verdana9,Alignment.Left, true,  KnownColor.Black,KnownColor.Black,KnownColor.White);
   Rtf("p01","{######## ### ##0.00;-######## ### ##0.00; }",
                         Fonts.Verdana9,Alignment.Left, true,  KnownColor.Black,KnownColor.Black,KnownColor.White);

   // p02 mirrors p01 entry for entry; only the first two colors change to Navy.
   Rtf("p02","4X",Fonts.Verdana9,Alignment.Center, true,  KnownColor.Navy,KnownColor.Navy,KnownColor.White);
   Rtf("p02","6X",Fonts.Verdana9,Alignment.Center, true,  KnownColor.Navy,KnownColor.Navy,KnownColor.White);
   Rtf("p02","28X",Fonts.Verdana9,Alignment.Center, true,  KnownColor.Navy,KnownColor.Navy,KnownColor.White);
   Rtf("p02","{######## ### ##0.##;-######## ### ##0.00; }",
                         Fonts.Verdana9,Alignment.Left, true,  KnownColor.Navy,KnownColor.Navy,KnownColor.White);
   Rtf("p02","{######## ### ##0.00;-######## ### ##0.00; }",
                         Fonts.Verdana9,Alignment.Left, true,  KnownColor.Navy,KnownColor.Navy,KnownColor.White);
   Rtf("p02","{######## ### ##0.##;-######## ### ##0.##; }",
                         Fonts.Verdana9,Alignment.Left, true,  KnownColor.Navy,KnownColor.Navy,KnownColor.White);
   Rtf("p02","{######## ### ##0.00;-######## ### ##0.00; }",
                         Fonts.Verdana9,Alignment.Left, true,  KnownColor.Navy,KnownColor.Navy,KnownColor.White);

   // p03 and p04 pass false for the 4X and 6X entries and true for the rest, whereas p01 and p02
   // pass true throughout.
   Rtf("p03","4X",Fonts.Verdana9,Alignment.Center, false, KnownColor.Black,KnownColor.Black,KnownColor.White);
   Rtf("p03","6X",Fonts.Verdana9,Alignment.Center, false, KnownColor.Black,KnownColor.Black,KnownColor.White);
   Rtf("p03","28X",Fonts.Verdana9,Alignment.Center, true,  KnownColor.Black,KnownColor.Black,KnownColor.White);
   Rtf("p03","{######## ### ##0.##;-######## ### ##0.00; }",
                         Fonts.Verdana9,Alignment.Left, true,  KnownColor.Black,KnownColor.Black,KnownColor.White);
   Rtf("p03","{######## ### ##0.00;-######## ### ##0.00; }",
                         Fonts.Verdana9,Alignment.Left, true,  KnownColor.Black,KnownColor.Black,KnownColor.White);
   Rtf("p03","{######## ### ##0.##;-######## ### ##0.##; }",
                         Fonts.Verdana9,Alignment.Left, true,  KnownColor.Black,KnownColor.Black,KnownColor.White);
   Rtf("p03","{######## ### ##0.00;-######## ### ##0.00; }",
                         Fonts.Verdana9,Alignment.Left, true,  KnownColor.Black,KnownColor.Black,KnownColor.White);

   Rtf("p04","4X",Fonts.Verdana9,Alignment.Center, false, KnownColor.Black,KnownColor.Black,KnownColor.White);
   Rtf("p04","6X",Fonts.Verdana9,Alignment.Center, false, KnownColor.Black,KnownColor.Black,KnownColor.White);
   Rtf("p04","28X",Fonts.Verdana9,Alignment.Center, true,  KnownColor.Black,KnownColor.Black,KnownColor.White);
   Rtf("p04","{######## ### ##0.##;-######## ### ##0.00; }",
                         Fonts.Verdana9,Alignment.Left, true,  KnownColor.Black,KnownColor.Black,KnownColor.White);
   Rtf("p04","{######## ### ##0.00;-######## ### ##0.00; }",
                         Fonts.Verdana9,Alignment.Left, true,  KnownColor.Black,KnownColor.Black,KnownColor.White);
   Rtf("p04","{######## ### ##0.##;-######## ### ##0.##; }",
                         Fonts.Verdana9,Alignment.Left, true,  KnownColor.Black,KnownColor.Black,KnownColor.White);
   Rtf("p04","{######## ### ##0.00;-######## ### ##0.00; }",
                         Fonts.Verdana9,Alignment.Left, true,  KnownColor.Black,KnownColor.Black,KnownColor.White);

   Rozmiar(0,0);
   Skala(1,84);
   // x04 is the only key given to SeparatorBeforeFirstColumn, matching its being the x key whose
   // Rtf calls pass false.
   SeparatorBeforeFirstColumn("x04", false);
   // From here on, only keys registered by Rtf above are named. x00 and p00 receive no FormatRow,
   // TopBorder or BottomBorder call.
   FormatRow("x01",4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
   TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
   BottomBorder("x01", 0, 3, 1, 2,0, KnownColor.DarkSlateGray);
   // x02 and x03 get FormatRow with zeros in every position except the third, which is 5, and they
   // receive no border calls, unlike x01 and x04.
   FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
   FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
   FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
   BottomBorder("x04", 0, 3, 1, 2,0, KnownColor.DarkSlateGray);
   // The p keys switch the font argument to CourierNew12 and the color to Black. Their third
   // FormatRow argument is 0 where the x keys pass 5.
   FormatRow("p01",0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
   FormatRow("p02",0, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);
   FormatRow("p03",0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
   FormatRow("p04",1, 0, 0, 2, 4, Fonts.CourierNew12, KnownColor.Black);
   FormatRow("p21",2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
   FormatRow("p22",1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
   // BottomBorder always passes 0 as its sixth argument here. The second argument is 3 on every x
   // border call and 7 on most p border calls, but 0 for TopBorder p01, BottomBorder p21 and
   // TopBorder p22.
   TopBorder("p01", 0, 0, 0, 2, KnownColor.Black);
   BottomBorder("p01", 0, 7, 0, 2,0, KnownColor.Black);
   TopBorder("p02", 0, 7, 0, 1, KnownColor.Black);
   BottomBorder("p02", 0, 7, 0, 1,0, KnownColor.Black);
   TopBorder("p03", 0, 7, 2, 2, KnownColor.Black);
   BottomBorder("p03", 0, 7, 2, 2, 0, KnownColor.Black);
   TopBorder("p04", 0, 7, 2, 4, KnownColor.Black);
   BottomBorder("p04", 0, 7, 2, 4, 0, KnownColor.Black);
   // p21 and p22 form a mirrored pair: p21 takes 7 on its TopBorder and 0 on its BottomBorder, and
   // p22 the reverse. Of the two, only p22's BottomBorder passes 2 as its third number.
   TopBorder("p21",0, 7, 0, 2, KnownColor.Black);
   BottomBorder("p21",0, 0, 0, 2, 0, KnownColor.Black);
   TopBorder("p22",0, 0, 0, 2, KnownColor.Black);
   BottomBorder("p22",0, 7, 2, 2, 0, KnownColor.Black);
  }

  /// <summary>
  /// Empty: nothing is configured on construction, and the whole layout comes from the overridden
  /// Init.
  /// </summary>
  public MGRDOW() {
  }
}}
