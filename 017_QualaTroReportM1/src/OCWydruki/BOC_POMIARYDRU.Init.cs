/*
 * Sets up the layout of this report by overriding ReportBase.Init: it registers column definitions
 * for each named row, then sets page size, margins, scale and separators, and finally row
 * formatting and borders for four of those rows. Everything happens by calls into ReportBase, and
 * the later calls refer to rows by the names first used in the Rtf calls.
 */
using System.Drawing; 

using QualaTro.Algor;
using Fonts = QualaTro.Algor.Fonts;
using Colors = System.Drawing.KnownColor;

namespace QualaTro.Report.M1.OCWydruki {
  public partial class BOC_POMIARYDRU : ReportBase {
    public override void Init() {
      // Row p21 gets seven columns: one "8X" column then six "15X" columns, all right-aligned in
      // Tahoma9. Only the last has the boolean set to true.
      Rtf("p21", "8X", Fonts.Tahoma9, Alignment.right, false, Colors.Black, Colors.Black, Colors.White);
      Rtf("p21", "15X", Fonts.Tahoma9, Alignment.right, false, Colors.Black, Colors.Black, Colors.White);
      Rtf("p21", "15X", Fonts.Tahoma9, Alignment.right, false, Colors.Black, Colors.Black, Colors.White);
      Rtf("p21", "15X", Fonts.Tahoma9, Alignment.right, false, Colors.Black, Colors.Black, Colors.White);
      Rtf("p21", "15X", Fonts.Tahoma9, Alignment.right, false, Colors.Black, Colors.Black, Colors.White);
      Rtf("p21", "15X", Fonts.Tahoma9, Alignment.right, false, Colors.Black, Colors.Black, Colors.White);
      Rtf("p21", "15X", Fonts.Tahoma9, Alignment.right, true, Colors.Black, Colors.Black, Colors.White);
      // Row p22 repeats p21's seven-column layout exactly, including the true flag on its last
      // column only.
      Rtf("p22", "8X", Fonts.Tahoma9, Alignment.right, false, Colors.Black, Colors.Black, Colors.White);
      Rtf("p22", "15X", Fonts.Tahoma9, Alignment.right, false, Colors.Black, Colors.Black, Colors.White);
      Rtf("p22", "15X", Fonts.Tahoma9, Alignment.right, false, Colors.Black, Colors.Black, Colors.White);
      Rtf("p22", "15X", Fonts.Tahoma9, Alignment.right, false, Colors.Black, Colors.Black, Colors.White);
      Rtf("p22", "15X", Fonts.Tahoma9, Alignment.right, false, Colors.Black, Colors.Black, Colors.White);
      Rtf("p22", "15X", Fonts.Tahoma9, Alignment.right, false, Colors.Black, Colors.Black, Colors.White);
      Rtf("p22", "15X", Fonts.Tahoma9, Alignment.right, true, Colors.Black, Colors.Black, Colors.White);
      // Row p00 also has seven columns, but every one has the flag set to true and uses red where
      // the other rows use black.
      Rtf("p00", "8X", Fonts.Tahoma9, Alignment.center, true, Colors.Red, Colors.Red, Colors.White);
      Rtf("p00", "15X", Fonts.Tahoma9, Alignment.center, true, Colors.Red, Colors.Red, Colors.White);
      Rtf("p00", "15X", Fonts.Tahoma9, Alignment.center, true, Colors.Red, Colors.Red, Colors.White);
      // The fourth p00 column is right-aligned while its other six are centred.
      Rtf("p00", "15X", Fonts.Tahoma9, Alignment.right, true, Colors.Red, Colors.Red, Colors.White);
      Rtf("p00", "15X", Fonts.Tahoma9, Alignment.center, true, Colors.Red, Colors.Red, Colors.White);
      Rtf("p00", "15X", Fonts.Tahoma9, Alignment.center, true, Colors.Red, Colors.Red, Colors.White);
      Rtf("p00", "15X", Fonts.Tahoma9, Alignment.center, true, Colors.Red, Colors.Red, Colors.White);
      // Row p01 keeps the same widths for its first column. Its six numeric columns use "### ##0."
      // patterns, except the last, which uses "### ##0.00".
      Rtf("p01", "8X", Fonts.Tahoma9, Alignment.right, false, Colors.Black, Colors.Black, Colors.White);
      Rtf("p01", "### ##0.", Fonts.Tahoma9, Alignment.right, false, Colors.Black, Colors.Black, Colors.White);
      Rtf("p01", "### ##0.", Fonts.Tahoma9, Alignment.right, false, Colors.Black, Colors.Black, Colors.White);
      Rtf("p01", "### ##0.", Fonts.Tahoma9, Alignment.right, false, Colors.Black, Colors.Black, Colors.White);
      Rtf("p01", "### ##0.", Fonts.Tahoma9, Alignment.right, false, Colors.Black, Colors.Black, Colors.White);
      Rtf("p01", "### ##0.", Fonts.Tahoma9, Alignment.right, false, Colors.Black, Colors.Black, Colors.White);
      Rtf("p01", "### ##0.00", Fonts.Tahoma9, Alignment.right, true, Colors.Black, Colors.Black, Colors.White);
      // Row p02 mixes styles. Columns one and four are left-aligned, column three uses
      // Tahoma9Bold, column five uses CourierNew9Bold, and no column has the flag set.
      Rtf("p02", "8X", Fonts.Tahoma9, Alignment.left, false, Colors.Black, Colors.Black, Colors.White);
      Rtf("p02", "15X", Fonts.Tahoma9, Alignment.right, false, Colors.Black, Colors.Black, Colors.White);
      Rtf("p02", "15X", Fonts.Tahoma9Bold, Alignment.right, false, Colors.Black, Colors.Black, Colors.White);
      Rtf("p02", "15X", Fonts.Tahoma9, Alignment.left, false, Colors.Black, Colors.Black, Colors.White);
      Rtf("p02", "15X", Fonts.CourierNew9Bold, Alignment.right, false, Colors.Black, Colors.Black, Colors.White);
      Rtf("p02", "15X", Fonts.Tahoma9, Alignment.right, false, Colors.Black, Colors.Black, Colors.White);
      Rtf("p02", "15X", Fonts.Tahoma9, Alignment.right, false, Colors.Black, Colors.Black, Colors.White);
      // Rows z00 and z01 each get a single "98X" centred column with the flag set.
      Rtf("z00", "98X", Fonts.Tahoma9, Alignment.center, true, Colors.Black, Colors.Black, Colors.White);
      Rtf("z01", "98X", Fonts.Tahoma9, Alignment.center, true, Colors.Black, Colors.Black, Colors.White);
      Rozmiar(0, 0); // ustawia na sztywno rozmiar strony
      // All four margins get the same value.
      MarginesInit(2, 2, 2, 2);
      Skala(100, 100);
      // This refers to row p02 by name, so it must match the name used in the Rtf calls above.
      SeparatorBeforeFirstColumn("p02", false);

      // FormatRow is called only for p21, p22, p01 and p02. Rows p00, z00 and z01 get none here,
      // and the second argument differs per row (2, 1, 1, 0).
      FormatRow("p21", 2, 0, 0, 3, 3, Fonts.CourierNew12, Colors.Black);
      FormatRow("p22", 1, 0, 0, 3, 3, Fonts.CourierNew12, Colors.Black);
      FormatRow("p01", 1, 0, 0, 3, 3, Fonts.CourierNew12, Colors.Black);
      FormatRow("p02", 0, 0, 0, 3, 3, Fonts.CourierNew12, Colors.Black);

      // Borders are set for the same four rows as FormatRow, each with a top and a bottom call.
      TopBorder("p21", 0, 7, 1, 3, Colors.Black);
      BottomBorder("p21", 0, 7, 1, 3, 0, Colors.Black);
      // The p22 top border passes 10 where the other top borders pass 7.
      TopBorder("p22", 0, 10, 1, 3, Colors.Black);
      BottomBorder("p22", 0, 7, 1, 3, 0, Colors.Black);
      TopBorder("p01", 0, 7, 1, 3, Colors.Black);
      BottomBorder("p01", 0, 7, 1, 3, 0, Colors.Black);
      TopBorder("p02", 0, 7, 1, 3, Colors.Black);
      // The p02 bottom border passes 5 where the other bottom borders pass 7.
      BottomBorder("p02", 0, 5, 1, 3, 0, Colors.Black);
    }
  }
}
