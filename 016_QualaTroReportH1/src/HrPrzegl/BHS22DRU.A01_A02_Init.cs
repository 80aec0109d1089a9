/*
 * Sets up and feeds a tabular report. A01 numbers each incoming row with the counter lp in column
 * 5 of t, adds t into the running table t2, prints it as row "p01" unless y[5] is 6, and registers
 * the "SUMA" total under "Razem:". A02 counts with lp0 and, when y[5] is 6, prints t2 numbered
 * with lp0 instead, then restarts t2 from ts. Init defines the cell styles of rows x00 to x04, the
 * page setup and the row borders.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrPrzegl
{
public partial class BHS22DRU: ReportBase
{
 public void A01 ()
 {
  lp=lp+1; 
  // The number is written into the row before it is summed and printed, so the printed row carries
  // it.
  t[0,5]=lp;
  t2=TablSum(t2, t); 
  // When y[5] is 6 the single row is not printed; its values only build up in t2, which A02
  // prints.
  if (y[5]!=6) DruTY("p01", t);
  DTVAddTabl("SUMA", "Razem:", "t");
 }

 public void A02 ()
 {
  lp0=lp0+1;
  if (y[5]==6) 
  {
   // Rows printed from t2 are numbered with their own counter lp0, kept apart from lp.
   t2[0, 5]=lp0;
   DruTY("p01", t2);
   // Restarting t2 from ts starts the next group; without it, values would carry over into the
   // following group.
   t2=TablCopy(ts);
  }
 }

 public override void Init()
{
  // Every row style gets the same three column specs, 37X, 5X and 43X, with the same colours; rows
  // differ only in alignment, and x04 passes false where the others pass true.
  Rtf ("x00", "37X", Fonts.Tahoma10, Alignment.SpacedRight, true,
     KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
  Rtf ("x00",  "5X", Fonts.Tahoma10, Alignment.SpacedRight, true,
     KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
  Rtf ("x00", "43X", Fonts.Tahoma10, Alignment.SpacedRight, true,
     KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

  Rtf ("x01", "37X", Fonts.Tahoma10, Alignment.Center,      true,
     KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
  Rtf ("x01",  "5X", Fonts.Tahoma10, Alignment.Center,      true,
     KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
  Rtf ("x01", "43X", Fonts.Tahoma10, Alignment.Center,      true,
     KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

  Rtf ("x02", "37X", Fonts.Tahoma10, Alignment.Left,        true,
     KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
  Rtf ("x02",  "5X", Fonts.Tahoma10, Alignment.Center,      true,
     KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
  Rtf ("x02", "43X", Fonts.Tahoma10, Alignment.SpacedRight, true,
     KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

  Rtf ("x03", "37X", Fonts.Tahoma10, Alignment.Left,        true,
     KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
  Rtf ("x03",  "5X", Fonts.Tahoma10, Alignment.Center,      true,
     KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
  Rtf ("x03", "43X", Fonts.Tahoma10, Alignment.Left,        true,
     KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

  Rtf ("x04", "37X", Fonts.Tahoma10, Alignment.Left,        false,
     KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
  Rtf ("x04",  "5X", Fonts.Tahoma10, Alignment.SpacedRight, false,
     KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
  Rtf ("x04", "43X", Fonts.Tahoma10, Alignment.SpacedRight, false,
     KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

  Rozmiar (0, 0);        //PageXY (210/297mm), zakres wierszy do drukowania
  Orientacja (false);    //false=Portret, true=Landscape
  Podajnik (1);          //Ustalenie podajnika
  Skala (100, 100);      //(x, y)  Default (100, 100)

  SeparatorBeforeFirstColumn ("x04", false);

  // Only x01 and x04 get borders: x01 top and bottom, x04 bottom only; x02 and x03 are set with
  // named arguments and no borders.
  FormatRow ("x01", 
             4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
   TopBorder (Row: "x01", LParam: 0, WidthParam: 3, LineK:   1, 
              ColumnK: 4, TColor: KnownColor.DarkSlateGray);
   BottomBorder (Row: "x01", LParam: 0, WidthParam: 3, LineK: 1,
              SpaceAfter: 2, ColumnK: 0, TColor: KnownColor.DarkSlateGray);

  FormatRow (Row: "x02", 
             LParam: 0, TFontColor: KnownColor.DarkSlateGray, TFont: Fonts.CourierNew10,
              RepetK: 5, LineK: 0, ColumnK: 0);
  FormatRow (Row: "x03",
             LParam: 0, TFontColor: KnownColor.DarkSlateGray, TFont: Fonts.CourierNew10,
              RepetK: 5, LineK: 0, ColumnK: 0);
  FormatRow ("x04",
             1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
   BottomBorder (Row: "x04", LParam: 0, WidthParam: 3, LineK: 1,
              SpaceAfter: 2, ColumnK: 0, TColor: KnownColor.DarkSlateGray);
}
}}
