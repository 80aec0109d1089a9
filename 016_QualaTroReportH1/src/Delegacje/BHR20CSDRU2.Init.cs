/*
 * Configures a report class derived from QualaTro.Algor.ReportBase through one straight-line Init
 * method. Init first issues a long run of Rtf calls, each naming a row key (v01, n00–n08, m00–m02,
 * p00–p03, k00–k03, z01–z02) together with a width-like or numeric format string, a font, an
 * alignment, a flag and three colors. It then calls Rozmiar(0, 0) once. After that it applies
 * SeparatorBeforeFirstColumn, FormatRow, TopBorder and BottomBorder to a subset of those keys. No
 * fields appear here; every setting is handed to members reached through this.
 */
using System.Drawing;
namespace QualaTro.Report.H1.Delegacje
{
  public partial class BHR20CSDRU2 : QualaTro.Algor.ReportBase
  {
    /// <summary>
    /// Overrides the base Init, taking no input and returning nothing, so its whole effect lies in
    /// the calls it makes on this. The body has no branches or loops, so every run issues the same
    /// calls with the same arguments in the same order.
    /// </summary>
    public override void Init()
    {
      // Calls sharing a key sit together, and within a group the line order is the order Rtf
      // receives them, so moving a line changes that order. v01 has one entry and is the only key
      // registered with CourierNew12 here. It is also the only row whose later FormatRow call has
      // a non-zero third argument (76).
      this.Rtf("v01", "21X", QualaTro.Algor.Fonts.CourierNew12, QualaTro.Algor.Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // n00 has four entries and is the only key using Red for the first two colors. This line and
      // the next differ only in the flag, false then true. n00 gets no later separator, FormatRow
      // or border call.
      this.Rtf("n00", "16X", QualaTro.Algor.Fonts.Verdana9, QualaTro.Algor.Alignment.Center, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
      this.Rtf("n00", "16X", QualaTro.Algor.Fonts.Verdana9, QualaTro.Algor.Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      this.Rtf("n00", "15X", QualaTro.Algor.Fonts.Verdana9, QualaTro.Algor.Alignment.JustCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      this.Rtf("n00", "18X", QualaTro.Algor.Fonts.Verdana9, QualaTro.Algor.Alignment.JustCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
      this.Rtf("n01", "11X", QualaTro.Algor.Fonts.Verdana9, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("n01", "25X", QualaTro.Algor.Fonts.Verdana9Bold, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("n01", "24X", QualaTro.Algor.Fonts.Verdana9, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("n01", "46X", QualaTro.Algor.Fonts.Verdana9Bold, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("n02", "11X", QualaTro.Algor.Fonts.Verdana9, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("n02", "25X", QualaTro.Algor.Fonts.Verdana9Bold, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("n02", "24X", QualaTro.Algor.Fonts.Verdana9, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("n02", "46X", QualaTro.Algor.Fonts.Verdana9Bold, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("n03", "11X", QualaTro.Algor.Fonts.Verdana9, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("n03", "25X", QualaTro.Algor.Fonts.Verdana9Bold, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("n03", "24X", QualaTro.Algor.Fonts.Verdana9, QualaTro.Algor.Alignment.JustCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("n03", "46X", QualaTro.Algor.Fonts.Verdana9Bold, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("n08", "11X", QualaTro.Algor.Fonts.Verdana9, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("n08", "50X", QualaTro.Algor.Fonts.Verdana9, QualaTro.Algor.Alignment.JustCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("n08", "24X", QualaTro.Algor.Fonts.Verdana9, QualaTro.Algor.Alignment.JustCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("n08", "24X", QualaTro.Algor.Fonts.Verdana9, QualaTro.Algor.Alignment.JustCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // m00's six entries alternate the flag false, true, false, true, false, true across widths
      // 15X, 9X, 10X, 13X, 16X and 14X. No later call refers to m00.
      this.Rtf("m00", "15X", QualaTro.Algor.Fonts.Verdana9, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("m00", "9X", QualaTro.Algor.Fonts.Verdana9, QualaTro.Algor.Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("m00", "10X", QualaTro.Algor.Fonts.Verdana9, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("m00", "13X", QualaTro.Algor.Fonts.Verdana9, QualaTro.Algor.Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("m00", "16X", QualaTro.Algor.Fonts.Verdana9, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("m00", "14X", QualaTro.Algor.Fonts.Verdana9, QualaTro.Algor.Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("m01", "15X", QualaTro.Algor.Fonts.Verdana9, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("m01", "{###### ### ##0.00;-###### ### ##0.00; }", QualaTro.Algor.Fonts.Verdana9Bold, QualaTro.Algor.Alignment.NumericJustRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("m01", "16X", QualaTro.Algor.Fonts.Verdana9Bold, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("m01", "14X", QualaTro.Algor.Fonts.Verdana9, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("m01", "16X", QualaTro.Algor.Fonts.Verdana9, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("m01", "14X", QualaTro.Algor.Fonts.Verdana9, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // m02's first entry is the only one in the file using Verdana7. The rest of m02 uses
      // Verdana9, with Center and JustCenter mixed.
      this.Rtf("m02", "15X", QualaTro.Algor.Fonts.Verdana7, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("m02", "12X", QualaTro.Algor.Fonts.Verdana9, QualaTro.Algor.Alignment.JustCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("m02", "16X", QualaTro.Algor.Fonts.Verdana9, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("m02", "14X", QualaTro.Algor.Fonts.Verdana9, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("m02", "16X", QualaTro.Algor.Fonts.Verdana9, QualaTro.Algor.Alignment.JustCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("m02", "15X", QualaTro.Algor.Fonts.Verdana9, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // p00 applies NumericJustRight to the width-style entries 37X and 8X, not only to format
      // strings. All four flags are true, and p00 gets no later formatting call.
      this.Rtf("p00", "37X", QualaTro.Algor.Fonts.Verdana9, QualaTro.Algor.Alignment.NumericJustRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("p00", "12X", QualaTro.Algor.Fonts.Verdana9, QualaTro.Algor.Alignment.JustCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("p00", "8X", QualaTro.Algor.Fonts.Verdana9, QualaTro.Algor.Alignment.NumericJustRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("p00", "21X", QualaTro.Algor.Fonts.Verdana9, QualaTro.Algor.Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // p01 through p03 each have four entries, all with the flag true. Every p01 entry is
      // JustCenter, while p02 and p03 place a numeric format string in the second position.
      this.Rtf("p01", "15X", QualaTro.Algor.Fonts.Verdana9, QualaTro.Algor.Alignment.JustCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("p01", "9X", QualaTro.Algor.Fonts.Verdana9, QualaTro.Algor.Alignment.JustCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("p01", "7X", QualaTro.Algor.Fonts.Verdana9, QualaTro.Algor.Alignment.JustCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("p01", "17X", QualaTro.Algor.Fonts.Verdana9, QualaTro.Algor.Alignment.JustCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("p02", "21X", QualaTro.Algor.Fonts.Verdana9Bold, QualaTro.Algor.Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00;}", QualaTro.Algor.Fonts.Verdana9, QualaTro.Algor.Alignment.NumericJustRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("p02", "7X", QualaTro.Algor.Fonts.Verdana9, QualaTro.Algor.Alignment.JustCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("p02", "17X", QualaTro.Algor.Fonts.Verdana9, QualaTro.Algor.Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // In p03 the first three entries use Verdana9Bold and the last uses Verdana9, unlike p02
      // where only the first is bold.
      this.Rtf("p03", "17X", QualaTro.Algor.Fonts.Verdana9Bold, QualaTro.Algor.Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00;}", QualaTro.Algor.Fonts.Verdana9Bold, QualaTro.Algor.Alignment.NumericJustRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("p03", "15X", QualaTro.Algor.Fonts.Verdana9Bold, QualaTro.Algor.Alignment.JustCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("p03", "17X", QualaTro.Algor.Fonts.Verdana9, QualaTro.Algor.Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // k00 has five entries, with NumericJustRight on the 17X and 34X widths. Like the other
      // k00–z02 keys not listed in the formatting section below, it gets no further calls.
      this.Rtf("k00", "17X", QualaTro.Algor.Fonts.Verdana9, QualaTro.Algor.Alignment.NumericJustRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("k00", "12X", QualaTro.Algor.Fonts.Verdana9, QualaTro.Algor.Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("k00", "7X", QualaTro.Algor.Fonts.Verdana9, QualaTro.Algor.Alignment.JustCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("k00", "34X", QualaTro.Algor.Fonts.Verdana9, QualaTro.Algor.Alignment.NumericJustRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("k00", "14X", QualaTro.Algor.Fonts.Verdana9, QualaTro.Algor.Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("k01", "15X", QualaTro.Algor.Fonts.Verdana9, QualaTro.Algor.Alignment.JustCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("k01", "12X", QualaTro.Algor.Fonts.Verdana9, QualaTro.Algor.Alignment.JustCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("k01", "9X", QualaTro.Algor.Fonts.Verdana9, QualaTro.Algor.Alignment.JustCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("k01", "7X", QualaTro.Algor.Fonts.Verdana9, QualaTro.Algor.Alignment.JustCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("k01", "17X", QualaTro.Algor.Fonts.Verdana9, QualaTro.Algor.Alignment.JustCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // k02 has two numeric format strings, at the second and fifth positions, both with an empty
      // zero part.
      this.Rtf("k02", "15X", QualaTro.Algor.Fonts.Verdana9, QualaTro.Algor.Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("k02", "{###### ### ##0.00;-###### ### ##0.00;}", QualaTro.Algor.Fonts.Verdana9, QualaTro.Algor.Alignment.NumericJustRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("k02", "6X", QualaTro.Algor.Fonts.Verdana9, QualaTro.Algor.Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("k02", "7X", QualaTro.Algor.Fonts.Verdana9, QualaTro.Algor.Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("k02", "{###### ### ##0.00;-###### ### ##0.00;}", QualaTro.Algor.Fonts.Verdana9, QualaTro.Algor.Alignment.NumericJustRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("k03", "15X", QualaTro.Algor.Fonts.Verdana9, QualaTro.Algor.Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("k03", "{###### ### ##0.00;-###### ### ##0.00; }", QualaTro.Algor.Fonts.Verdana9, QualaTro.Algor.Alignment.NumericJustRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("k03", "10X", QualaTro.Algor.Fonts.Verdana9, QualaTro.Algor.Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("k03", "7X", QualaTro.Algor.Fonts.Verdana9Bold, QualaTro.Algor.Alignment.NumericJustRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("k03", "{###### ### ##0.00;-###### ### ##0.00;}", QualaTro.Algor.Fonts.Verdana9Bold, QualaTro.Algor.Alignment.NumericJustRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // z01 and z02 each have four entries and are the only keys using Verdana10Bold, always on
      // the first entry. Both end with a 17X Verdana9 Center entry.
      this.Rtf("z01", "21X", QualaTro.Algor.Fonts.Verdana10Bold, QualaTro.Algor.Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("z01", "15X", QualaTro.Algor.Fonts.Verdana9Bold, QualaTro.Algor.Alignment.JustCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("z01", "11X", QualaTro.Algor.Fonts.Verdana9Bold, QualaTro.Algor.Alignment.NumericJustRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("z01", "17X", QualaTro.Algor.Fonts.Verdana9, QualaTro.Algor.Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("z02", "7X", QualaTro.Algor.Fonts.Verdana10Bold, QualaTro.Algor.Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("z02", "15X", QualaTro.Algor.Fonts.Verdana9, QualaTro.Algor.Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("z02", "11X", QualaTro.Algor.Fonts.Verdana9Bold, QualaTro.Algor.Alignment.NumericJustRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
      this.Rtf("z02", "17X", QualaTro.Algor.Fonts.Verdana9, QualaTro.Algor.Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

      // This is called exactly once, with both arguments zero. It separates the registrations
      // above from the row settings below, which refer only to keys already registered.
      this.Rozmiar(0, 0);
      this.SeparatorBeforeFirstColumn("v01", false);
      this.FormatRow("v01", 1, 0, 76, 0, 2, QualaTro.Algor.Fonts.CourierNew12, KnownColor.Black);
      // n01–n03 all get SeparatorBeforeFirstColumn with false. Their FormatRow calls step the
      // first argument down 2, 1, 0, give only n01 a non-zero fourth argument, and all end with 4.
      this.SeparatorBeforeFirstColumn("n01", false);
      this.SeparatorBeforeFirstColumn("n02", false);
      this.SeparatorBeforeFirstColumn("n03", false);
      this.FormatRow("n01", 2, 0, 0, 2, 4, QualaTro.Algor.Fonts.CourierNew12, KnownColor.Black);
      this.FormatRow("n02", 1, 0, 0, 0, 4, QualaTro.Algor.Fonts.CourierNew12, KnownColor.Black);
      this.FormatRow("n03", 0, 0, 0, 0, 4, QualaTro.Algor.Fonts.CourierNew12, KnownColor.Black);
      // Among the n rows, only n01's top border and n02's bottom border have 4 as the second
      // argument; every other n border call uses 0. BottomBorder takes one more integer than
      // TopBorder, and it is 0 in every call in this method.
      this.TopBorder("n01", 0, 4, 1, 4, KnownColor.Black);
      this.BottomBorder("n01", 0, 0, 1, 4, 0, KnownColor.Black);
      this.TopBorder("n02", 0, 0, 1, 4, KnownColor.Black);
      this.BottomBorder("n02", 0, 4, 1, 4, 0, KnownColor.Black);
      this.TopBorder("n03", 0, 0, 1, 4, KnownColor.Black);
      this.BottomBorder("n03", 0, 0, 1, 4, 0, KnownColor.Black);
      this.TopBorder("n08", 0, 0, 1, 4, KnownColor.Black);
      this.BottomBorder("n08", 0, 0, 1, 4, 0, KnownColor.Black);
      // Both m01 and m02 get SeparatorBeforeFirstColumn, but only m01 gets FormatRow and a top
      // border. No bottom border is set for either.
      this.SeparatorBeforeFirstColumn("m01", false);
      this.SeparatorBeforeFirstColumn("m02", false);
      this.FormatRow("m01", 0, 0, 0, 2, 0, QualaTro.Algor.Fonts.CourierNew12, KnownColor.Black);
      this.TopBorder("m01", 0, 0, 1, 2, KnownColor.Black);
      // p01, p02 and p03 receive identical FormatRow arguments (4, 0, 0, 3, 3, CourierNew12), so
      // they differ only in their Rtf entries and borders.
      this.FormatRow("p01", 4, 0, 0, 3, 3, QualaTro.Algor.Fonts.CourierNew12, KnownColor.Black);
      this.FormatRow("p02", 4, 0, 0, 3, 3, QualaTro.Algor.Fonts.CourierNew12, KnownColor.Black);
      this.FormatRow("p03", 4, 0, 0, 3, 3, QualaTro.Algor.Fonts.CourierNew12, KnownColor.Black);
      // In each p row the top and bottom border arguments match. p01 uses 2 as the third argument
      // and p02 and p03 use 1, the same pattern the k rows follow below with 5 in place of 4.
      this.TopBorder("p01", 0, 4, 2, 3, KnownColor.Black);
      this.BottomBorder("p01", 0, 4, 2, 3, 0, KnownColor.Black);
      this.TopBorder("p02", 0, 4, 1, 3, KnownColor.Black);
      this.BottomBorder("p02", 0, 4, 1, 3, 0, KnownColor.Black);
      this.TopBorder("p03", 0, 4, 1, 3, KnownColor.Black);
      this.BottomBorder("p03", 0, 4, 1, 3, 0, KnownColor.Black);
      // k03 is the only k row given SeparatorBeforeFirstColumn. The k FormatRow calls are the only
      // ones passing Verdana9 instead of CourierNew12.
      this.SeparatorBeforeFirstColumn("k03", false);
      this.FormatRow("k01", 4, 0, 0, 3, 3, QualaTro.Algor.Fonts.Verdana9, KnownColor.Black);
      this.FormatRow("k02", 4, 0, 0, 3, 3, QualaTro.Algor.Fonts.Verdana9, KnownColor.Black);
      this.FormatRow("k03", 4, 0, 0, 3, 3, QualaTro.Algor.Fonts.Verdana9, KnownColor.Black);
      this.TopBorder("k01", 0, 5, 2, 3, KnownColor.Black);
      this.BottomBorder("k01", 0, 5, 2, 3, 0, KnownColor.Black);
      this.TopBorder("k02", 0, 5, 1, 3, KnownColor.Black);
      this.BottomBorder("k02", 0, 5, 1, 3, 0, KnownColor.Black);
      // k03's border calls are the only ones in the method whose first argument is non-zero (3);
      // every other top and bottom border call starts at 0.
      this.TopBorder("k03", 3, 5, 1, 3, KnownColor.Black);
      this.BottomBorder("k03", 3, 5, 1, 3, 0, KnownColor.Black);
    }

  }
}
