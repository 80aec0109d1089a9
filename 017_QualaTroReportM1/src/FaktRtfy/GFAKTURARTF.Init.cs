/*
 * Builds the layout table that the print methods of this class draw from. The Rtf calls come first
 * and declare each row key's columns. MarginesInit and Skala then set report-wide values, and
 * SeparatorBeforeFirstColumn, FormatRow, TopBorder and BottomBorder adjust single keys. The print
 * methods name rows by these keys, so a key renamed here must also be renamed where it is printed:
 * A50 prints the transfer slip through g01 to g04, A95 prints its header block through p21 or p24,
 * p23 and p22, A96 prints items through a21, and A95 and A96 both print nap_selekt through v03.
 * The DruP and DruY calls in those methods pass one value per declared column, in declaration
 * order.
 */
using QualaTro.Algor;
using System.Drawing;

namespace QualaTro.Report.M1.FaktRtfy {
   /// <summary>
   /// Layout table for the invoice. Init registers each row type's columns in call order, so the
   /// position of a call is its column position, and every row type has a fixed column count: 13
   /// for the p and P keys, 6 for a, 8 for d. The border calls further down depend on those counts.
   /// </summary>
   public partial class GFAKTURARTF : ReportBase {
      #region init
      /// <summary>
      /// Columns have to be registered before the row-level calls that refer to the same keys,
      /// namely the separators, FormatRow and the borders. Calls for one key are kept contiguous so
      /// the column order can be read off directly.
      /// </summary>
      public override void Init() {
         // p20 and p30 list the same widths in the same order. They differ in the flag on their
         // first seven columns and in their border and spacing settings below.
         Rtf("p20", "2X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // p20's second column, 40X, has the largest count of its thirteen. The X counts of p20
         // add up to 135 (2+40+13+13+3+8+10+4+9+11+2+9+11), against 136 for p21 to p24.
         Rtf("p20", "40X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // p20 and p30 use 13X for the third and fourth columns, where p21, p22, p23 and p24 use
         // 12X in the same two places.
         Rtf("p20", "13X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p20", "13X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // Fifth column: 3X here and in p30, against 4X in p21 to p24.
         Rtf("p20", "3X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p20", "8X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // Seventh column: 10X in p20 and p30, 11X in p21 to p24.
         Rtf("p20", "10X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p20", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // Ninth column: 9X in p20 and p30, 10X in p21 to p24. Together with the third, fourth,
         // fifth and seventh columns, these are the places where the two header families differ.
         Rtf("p20", "9X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p20", "11X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // A right-aligned 2X sits in the eleventh position of every thirteen-column header row
         // from p20 to P00. The data rows put a 2X or 3X column in that place as well.
         Rtf("p20", "2X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p20", "9X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p20", "11X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // In p30 the flag is false for the first seven columns and true from the eighth on.
         Rtf("p30", "2X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // A width changed in p20 needs the same change here, or the two rows stop matching column
         // for column.
         Rtf("p30", "40X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p30", "13X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p30", "13X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p30", "3X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p30", "8X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p30", "10X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p30", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p30", "9X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p30", "11X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p30", "2X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p30", "9X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p30", "11X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // p24 and p21 have identical column lists and identical FormatRow and TopBorder calls
         // below, so they print the same way.
         Rtf("p24", "2X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // p24's second column is 40X, as in p20, p21, p22 and p23. Its third and fourth columns
         // drop to 12X.
         Rtf("p24", "40X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p24", "12X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p24", "12X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // The fifth p24 column has the flag false, and so does the eleventh. p21 has false in the
         // same two places, while p22 and p23 are true in every column.
         Rtf("p24", "4X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p24", "8X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // The seventh column is 11X here and in p21, p22 and p23.
         Rtf("p24", "11X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // This is the only Middle-aligned column in the p24 layout, and the last column is
         // Center. p21 matches it except for that last column, which is Right there.
         Rtf("p24", "4X", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // Ninth column, 10X, one more than the 9X of p20 and p30.
         Rtf("p24", "10X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p24", "11X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // Eleventh column: the second and last one in p24 with the flag false.
         Rtf("p24", "2X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p24", "9X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // A95 picks p24 over p21 only when idfirm is "KRA" and c_lang is "RUS". Because the
         // FormatRow and TopBorder calls match, this Center column is the only visible difference
         // between the two header variants.
         Rtf("p24", "11X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // p21 is the first header row A95 prints with TKOL1 whenever the KRA and RUS condition
         // does not hold.
         Rtf("p21", "2X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p21", "40X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p21", "12X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p21", "12X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // Fifth p21 column with the flag false, mirroring p24.
         Rtf("p21", "4X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p21", "8X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p21", "11X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // The Middle-aligned eighth column sits at the same position as in p24, so both variants
         // align it alike.
         Rtf("p21", "4X", Fonts.Arial8, Alignment.Middle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p21", "10X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p21", "11X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // Eleventh p21 column, the other one with the flag false.
         Rtf("p21", "2X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p21", "9X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p21", "11X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // p22 is the row A95 prints last in the header block, with TKOL4. It declares the same
         // thirteen specs, alignments and flags as p23.
         Rtf("p22", "2X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p22", "40X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p22", "12X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p22", "12X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // The fifth p22 column has the flag true, where p21 and p24 have false in this place.
         Rtf("p22", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p22", "8X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p22", "11X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p22", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p22", "10X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p22", "11X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p22", "2X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p22", "9X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p22", "11X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // A95 prints p23 once with TKOL2 and, when DF["k10_netto3"] is not empty, a second time
         // with TKOL3. p23 can therefore appear twice in a row between the first header row and
         // p22.
         Rtf("p23", "2X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p23", "40X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p23", "12X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p23", "12X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p23", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p23", "8X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p23", "11X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // Eighth p23 column, 4X and Right-aligned, where p21 and p24 center it with Middle.
         Rtf("p23", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p23", "10X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p23", "11X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p23", "2X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p23", "9X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p23", "11X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // p00 and P00 are separate keys with identical column lists. Both start with 3X and 39X,
         // whereas most other header rows start with 2X and 40X.
         Rtf("p00", "3X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // 39X here pairs with the 3X first column. The two add up to 42, the same as 2X plus 40X
         // in the other header rows, so the first two columns keep their combined count.
         Rtf("p00", "39X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p00", "12X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p00", "12X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // The fifth column is 3X in p00 and P00, the same as in p20, against 4X in p21 to p24.
         Rtf("p00", "3X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p00", "8X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p00", "10X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // The eighth column is 3X, one less than the 4X of p20 to p24.
         Rtf("p00", "3X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p00", "9X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p00", "11X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p00", "2X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p00", "9X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p00", "11X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // P00 and p00 get no FormatRow, border or separator call further down, so both keep the
         // row defaults the base class applies.
         Rtf("P00", "3X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("P00", "39X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("P00", "12X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("P00", "12X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("P00", "3X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("P00", "8X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("P00", "10X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("P00", "3X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("P00", "9X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("P00", "11X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("P00", "2X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("P00", "9X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("P00", "11X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // In the data rows that follow, the text columns use widths or "Y" specs, while the
         // numeric columns use the patterns shown. Patterns ending in "##" allow extra decimals
         // beyond the two fixed ones.
         Rtf("p11", "##", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // 38Y is the only Y spec in p11 and P11. p12 to p17 use 40X in this place, p69 and P69
         // 40Y, and p19 44Y. A71 also names p11 in a LineMove call when abcNADRUK is "C", so
         // renaming this key reaches that method too.
         Rtf("p11", "38Y", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // The third and fourth p11 columns are left-aligned 12X. The header rows have
         // right-aligned 12X or 13X columns in the same positions.
         Rtf("p11", "12X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p11", "12X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // Only this column of the p11 row changes with idfirm, and both branches add exactly one
         // column, so p11 keeps 13 columns either way. The string comparison is exact and
         // case-sensitive: "wpk" or a value with spaces gets the Arial8 branch.
         if (idfirm == "WPK") { Rtf("p11", "4X", Fonts.Arial7, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White); } else { Rtf("p11", "4X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White); }
         // The idfirm branch above reads idfirm when Init runs, so idfirm has to hold its value by
         // then. The sixth column takes the pattern with four # places after the point. p17, p19,
         // p69 and P69 use the same pattern here, while p12 to p16 put an 8X text column in this
         // place.
         Rtf("p11", "###### ##0.####", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // The seventh and ninth p11 columns share "### ### ##0.00##". In p12 to p16 the seventh
         // is a pattern ending in a plain "0.00".
         Rtf("p11", "### ### ##0.00##", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p11", "##.#", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p11", "### ### ##0.00##", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // The tenth column has the longest pattern of the row. The thirteenth reuses it, and
         // every data row from p12 to P69 repeats the same pattern in these two positions.
         Rtf("p11", "## ### ### ##0.00", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // The eleventh p11 column is right-aligned 2X text, in line with the 2X of the header
         // rows.
         Rtf("p11", "2X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // The twelfth column, "## ### ##0.00", sits between the two long patterns. Every
         // thirteen-column data row has this same pattern here.
         Rtf("p11", "## ### ##0.00", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p11", "## ### ### ##0.00", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("P11", "##", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("P11", "38Y", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("P11", "12X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("P11", "12X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // Same firm rule as in p11. P11 is a separate key with its own column list, so a change
         // to one row type has to be repeated in the other.
         if (idfirm == "WPK") { Rtf("P11", "4X", Fonts.Arial7, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White); } else { Rtf("P11", "4X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White); }
         // Sixth P11 column, matching p11's four-place pattern so the two row types stay
         // interchangeable in width.
         Rtf("P11", "###### ##0.####", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("P11", "### ### ##0.00##", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("P11", "##.#", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("P11", "### ### ##0.00##", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("P11", "## ### ### ##0.00", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("P11", "2X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("P11", "## ### ##0.00", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("P11", "## ### ### ##0.00", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // p12 to p17 start with a centered "##" column and a left-aligned 40X text column. Every
         // one of them sets the flag false on its first five columns.
         Rtf("p12", "##", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p12", "40X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p12", "12X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p12", "12X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p12", "4X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p12", "8X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // The seventh p12 column has two digits after the point, where p11 and p17 allow "00##".
         Rtf("p12", "## ### ##0.00", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p12", "##.#", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // The ninth p12 column is one of only two with the flag true. The other is the
         // thirteenth, and p17 has true in the same two places.
         Rtf("p12", "### ### ##0.00", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p12", "## ### ### ##0.00", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // p12 to p17 put 3X in the eleventh position, where p11, P11, p19, p69 and P69 have 2X.
         Rtf("p12", "3X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p12", "## ### ##0.00", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p12", "## ### ### ##0.00", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // p13 repeats p12's specs, alignments and fonts. It differs in its flags and in its
         // separator, FormatRow and border calls.
         Rtf("p13", "##", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p13", "40X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p13", "12X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p13", "12X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p13", "4X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p13", "8X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p13", "## ### ##0.00", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // This is the first p13 column with the flag true, and the row keeps true from here to
         // the end. The p13 borders further down also start at 8.
         Rtf("p13", "##.#", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p13", "### ### ##0.00", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p13", "## ### ### ##0.00", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p13", "3X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p13", "## ### ##0.00", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p13", "## ### ### ##0.00", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // p14 also repeats p12's specs. Its flag turns true from the sixth column on, the same
         // column at which its borders start.
         Rtf("p14", "##", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p14", "40X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p14", "12X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p14", "12X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p14", "4X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // First p14 column with the flag true.
         Rtf("p14", "8X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p14", "## ### ##0.00", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p14", "##.#", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p14", "### ### ##0.00", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p14", "## ### ### ##0.00", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p14", "3X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p14", "## ### ##0.00", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p14", "## ### ### ##0.00", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // p15 and p16 are declared identically, spec for spec, with the same alignments, fonts
         // and flags.
         Rtf("p15", "##", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p15", "40X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p15", "12X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p15", "12X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p15", "4X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p15", "8X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // p15 and p16 use "### ## ##0.00" in this position, where p12 to p14 use "## ### ##0.00".
         // The grouping differs from the sibling rows.
         Rtf("p15", "### ## ##0.00", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p15", "##.#", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // p15 and p16 turn the flag true from the ninth column, while their borders start at 6,
         // three columns earlier.
         Rtf("p15", "### ### ##0.00", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p15", "## ### ### ##0.00", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p15", "3X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p15", "## ### ##0.00", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p15", "## ### ### ##0.00", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // p16 has the same calls as p15, so a change to one row is only kept in step if it is
         // made to both.
         Rtf("p16", "##", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p16", "40X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p16", "12X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p16", "12X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p16", "4X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p16", "8X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p16", "### ## ##0.00", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p16", "##.#", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p16", "### ### ##0.00", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p16", "## ### ### ##0.00", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p16", "3X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p16", "## ### ##0.00", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p16", "## ### ### ##0.00", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // p17 takes its numeric patterns from p11 rather than from p12. The sixth to ninth
         // columns carry the four-place pattern, then "00##", "##.#" and "00##" again.
         Rtf("p17", "##", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p17", "40X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p17", "12X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p17", "12X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p17", "4X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p17", "###### ##0.####", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p17", "### ### ##0.00##", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p17", "##.#", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // The ninth and thirteenth are p17's only columns with the flag true, the same as in p12.
         Rtf("p17", "### ### ##0.00##", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p17", "## ### ### ##0.00", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // The eleventh column is 3X, as in p12 to p16, not the 2X of p11.
         Rtf("p17", "3X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p17", "## ### ##0.00", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p17", "## ### ### ##0.00", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // p19 uses the bold 7-point font in every column, its name column is 44Y rather than 38Y
         // or 40Y, and its fourth numeric column uses "##.##" where the other rows use "##.#".
         Rtf("p19", "##", Fonts.Arial7Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // 44Y is four more than the 40X of p12 to p17 in the same place.
         Rtf("p19", "44Y", Fonts.Arial7Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p19", "12X", Fonts.Arial7Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p19", "12X", Fonts.Arial7Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p19", "4X", Fonts.Arial7Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p19", "###### ##0.####", Fonts.Arial7Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p19", "### ### ##0.00##", Fonts.Arial7Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // This is the first p19 column with the flag true, giving the same split as p30: false on
         // the first seven columns, true from the eighth.
         Rtf("p19", "##.##", Fonts.Arial7Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p19", "### ### ##0.00##", Fonts.Arial7Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p19", "## ### ### ##0.00", Fonts.Arial7Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // p19 uses 2X in the eleventh position, like p11.
         Rtf("p19", "2X", Fonts.Arial7Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p19", "## ### ##0.00", Fonts.Arial7Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p19", "## ### ### ##0.00", Fonts.Arial7Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // p69 and P69 are italic and nearly identical. The only difference is the second numeric
         // pattern: p69 has "### ### ##0.00" and P69 has "### ### ##0.00##".
         Rtf("p69", "##", Fonts.Arial8Italic, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // p69 and P69 use a 40Y name column and a 3X fifth column. p11 to p19 have 4X in that
         // fifth place.
         Rtf("p69", "40Y", Fonts.Arial8Italic, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p69", "12X", Fonts.Arial8Italic, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p69", "12X", Fonts.Arial8Italic, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p69", "3X", Fonts.Arial8Italic, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p69", "###### ##0.####", Fonts.Arial8Italic, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p69", "### ### ##0.00", Fonts.Arial8Italic, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p69", "##.#", Fonts.Arial8Italic, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p69", "### ### ##0.00##", Fonts.Arial8Italic, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p69", "## ### ### ##0.00", Fonts.Arial8Italic, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p69", "2X", Fonts.Arial8Italic, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("p69", "## ### ##0.00", Fonts.Arial8Italic, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // Only the last p69 column has the flag true, and P69 is the same.
         Rtf("p69", "## ### ### ##0.00", Fonts.Arial8Italic, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // P69 also differs from p69 in FormatRow: its first value is 0 where p69 has 1. Their
         // borders are identical.
         Rtf("P69", "##", Fonts.Arial8Italic, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("P69", "40Y", Fonts.Arial8Italic, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("P69", "12X", Fonts.Arial8Italic, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("P69", "12X", Fonts.Arial8Italic, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("P69", "3X", Fonts.Arial8Italic, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("P69", "###### ##0.####", Fonts.Arial8Italic, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("P69", "### ### ##0.00##", Fonts.Arial8Italic, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("P69", "##.#", Fonts.Arial8Italic, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("P69", "### ### ##0.00##", Fonts.Arial8Italic, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("P69", "## ### ### ##0.00", Fonts.Arial8Italic, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("P69", "2X", Fonts.Arial8Italic, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("P69", "## ### ##0.00", Fonts.Arial8Italic, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("P69", "## ### ### ##0.00", Fonts.Arial8Italic, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // a21 holds the six values A96 passes to DruP. k01_lporz1 goes to this 2X column,
         // k02_nazwa1 to 64X, k05_jmiar1 to 3X, k06_ilosc1 to 8X, k07_cenaj1 to 11X and k10_netto1
         // to 12X.
         Rtf("a21", "2X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("a21", "64X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // The third a21 column is its only one with the flag false.
         Rtf("a21", "3X", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // The a21 X counts add up to 100 (2+64+3+8+11+12), and a00 repeats the same counts.
         Rtf("a21", "8X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("a21", "11X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("a21", "12X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // In a00, only the first column uses Arial7; the rest use Arial8.
         Rtf("a00", "2X", Fonts.Arial7, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // a00 mirrors a21's specs but right-aligns every column, keeps every flag true and gets
         // no FormatRow, border or separator call further down.
         Rtf("a00", "64X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("a00", "3X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("a00", "8X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("a00", "11X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("a00", "12X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // a11 uses 64Y for the name column. Its last three columns are numeric patterns where a21
         // has 8X, 11X and 12X text.
         Rtf("a11", "##", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("a11", "64Y", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("a11", "3X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("a11", "### ### ##0.####", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("a11", "### ### ##0.00##", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // The last a11 column is its only one with the flag true. a12 follows the same rule.
         Rtf("a11", "##### ### ##0.00", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("a12", "##", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // a12 keeps 64X text where a11 has 64Y, and its fourth column is 8X text rather than a
         // pattern.
         Rtf("a12", "64X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("a12", "3X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("a12", "8X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("a12", "### ### ##0.00", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("a12", "##### ### ##0.00", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // a13 repeats a12's specs. Its flag is true on the fifth and sixth columns, the same two
         // columns its borders cover.
         Rtf("a13", "##", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("a13", "64X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("a13", "3X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("a13", "8X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("a13", "### ### ##0.00", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("a13", "##### ### ##0.00", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // Every d row uses CourierNew10 in every column. d21 and d00 share specs from the second
         // column on, and their first column is 4X in d21 and 6X in d00.
         Rtf("d21", "4X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("d21", "6X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("d21", "24X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("d21", "2X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("d21", "2X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // The X counts in d21 add up to 85 (4+6+24+2+2+17+15+15). In d00 the 6X first column
         // raises the total to 87.
         Rtf("d21", "17X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("d21", "15X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("d21", "15X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // d00 gets no FormatRow, border or separator call further down, so every row-level
         // setting stays at the base class default.
         Rtf("d00", "6X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("d00", "6X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("d00", "24X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("d00", "2X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("d00", "2X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("d00", "17X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("d00", "15X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("d00", "15X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // In d01, the fourth column is "LL" where the other d rows have "2X", and the third
         // column is "22Z", as in d11, where d21, d00 and d31 have 24X.
         Rtf("d01", "4X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // d01, d11 and d31 center this 6X column, while d21 and d00 right-align it.
         Rtf("d01", "6X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("d01", "22Z", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("d01", "LL", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("d01", "2X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("d01", "17X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // The last two d01 columns take the same numeric pattern. d11 and d31 repeat it in those
         // two places, where d21 and d00 have 15X text.
         Rtf("d01", "######### ##0.00", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("d01", "######### ##0.00", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // d11 matches d01 except that its fourth column is 2X instead of "LL" and every flag is
         // false. All of d01's flags are true.
         Rtf("d11", "4X", Fonts.CourierNew10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("d11", "6X", Fonts.CourierNew10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("d11", "22Z", Fonts.CourierNew10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("d11", "2X", Fonts.CourierNew10, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("d11", "2X", Fonts.CourierNew10, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("d11", "17X", Fonts.CourierNew10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("d11", "######### ##0.00", Fonts.CourierNew10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("d11", "######### ##0.00", Fonts.CourierNew10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // d31 matches d11 except that its third column is 24X rather than 22Z.
         Rtf("d31", "4X", Fonts.CourierNew10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("d31", "6X", Fonts.CourierNew10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("d31", "24X", Fonts.CourierNew10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("d31", "2X", Fonts.CourierNew10, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("d31", "2X", Fonts.CourierNew10, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("d31", "17X", Fonts.CourierNew10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("d31", "######### ##0.00", Fonts.CourierNew10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("d31", "######### ##0.00", Fonts.CourierNew10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // The t01 to t20 rows are one 84X column each and are configured identically.
         Rtf("t01", "84X", Fonts.Arial10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("t02", "84X", Fonts.Arial10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("t03", "84X", Fonts.Arial10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("t04", "84X", Fonts.Arial10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("t05", "84X", Fonts.Arial10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("t06", "84X", Fonts.Arial10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("t07", "84X", Fonts.Arial10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("t08", "84X", Fonts.Arial10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("t09", "84X", Fonts.Arial10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("t10", "84X", Fonts.Arial10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("t11", "84X", Fonts.Arial10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("t12", "84X", Fonts.Arial10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("t13", "84X", Fonts.Arial10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("t14", "84X", Fonts.Arial10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("t15", "84X", Fonts.Arial10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("t16", "84X", Fonts.Arial10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("t17", "84X", Fonts.Arial10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("t18", "84X", Fonts.Arial10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("t19", "84X", Fonts.Arial10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // The twenty t keys have no FormatRow or border call further down, only the separator
         // being turned off.
         Rtf("t20", "84X", Fonts.Arial10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // w00, w11, W00 and W11 have identical two-column specs, 3X then 32Y. The lower-case and
         // upper-case keys are still separate rows.
         Rtf("w00", "3X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("w00", "32Y", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("w11", "3X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("w11", "32Y", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("W00", "3X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("W00", "32Y", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("W11", "3X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("W11", "32Y", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // m00 and m11 follow the same two-column scheme with a 38Y second column.
         Rtf("m00", "3X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("m00", "38Y", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("m11", "3X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("m11", "38Y", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // r00 and R00 are single 15X columns whose only later call turns the separator off.
         Rtf("r00", "15X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("R00", "15X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // j01 is one right-aligned 90X column in Verdana8_5. Further down it gets only a
         // separator call.
         Rtf("j01", "90X", Fonts.Verdana8_5, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // v02 is one right-aligned 45X column in Verdana9.
         Rtf("v02", "45X", Fonts.Verdana9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // v03 is a single 31X column. A95 and A96 print nap_selekt through it with one value,
         // matching the one column declared here.
         Rtf("v03", "31X", Fonts.Arial10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // v04 and V04 are identical single 75Y columns in Arial10Bold, with no row-level calls.
         Rtf("v04", "75Y", Fonts.Arial10Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("V04", "75Y", Fonts.Arial10Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // e01 has four Arial10 columns. The first is Top-aligned, the second Top and the last two
         // Middle, and the X counts add up to 85.
         Rtf("e01", "16X", Fonts.Arial10, Alignment.Top, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("e01", "23X", Fonts.Arial10, Alignment.Top, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("e01", "23X", Fonts.Arial10, Alignment.Middle, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("e01", "23X", Fonts.Arial10, Alignment.Middle, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("e02", "30X", Fonts.Arial10Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // The second e02 column is a numeric pattern in Verdana11Bold, the only column declared
         // with that font.
         Rtf("e02", "### ### ### ##0.00", Fonts.Verdana11Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // e03 has a 12X column followed by a 61Y column, both left-aligned Arial8.
         Rtf("e03", "12X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("e03", "61Y", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // e05 starts with a 13Y Arial9 column and follows it with two Tahoma10Bold columns, 10X
         // and 52Y.
         Rtf("e05", "13Y", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("e05", "10X", Fonts.Tahoma10Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("e05", "52Y", Fonts.Tahoma10Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // u04 has four right-aligned Arial8 columns, 7X, 26X, 33X and 30X, adding up to 96. Only
         // a separator call follows for it.
         Rtf("u04", "7X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("u04", "26X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("u04", "33X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("u04", "30X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // A50 prints the transfer slip through g01 to g04. Each g row has four columns, and A50
         // passes four values to DruP and DruY in the same order. g00 is plain Arial10 throughout
         // and is not named in A50.
         Rtf("g00", "7X", Fonts.Arial10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("g00", "24X", Fonts.Arial10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("g00", "12X", Fonts.Arial10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("g00", "50X", Fonts.Arial10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // In g01 to g04, the first and third columns use Arial9Underline and take the caption
         // strings A50 passes in those places, such as "Tytułem:" in the first and "Kwota
         // słownie:" in the third.
         Rtf("g01", "7X", Fonts.Arial9Underline, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("g01", "24X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("g01", "13X", Fonts.Arial9Underline, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // g01's fourth column is 50Y. A50 passes base.slownie there through DruY and moves back
         // by the line count that call returns.
         Rtf("g01", "50Y", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("g02", "7X", Fonts.Arial9Underline, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // g02's second column is 24Y in Arial8Bold. A50 prints base.nazwa_f through it with DruY
         // and keeps the returned count in iyo.
         Rtf("g02", "24Y", Fonts.Arial8Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("g02", "13X", Fonts.Arial9Underline, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // The fourth g02 column is right-aligned 44Y Arial9Bold. A50 prints base.nazwa_f and
         // later base.kwota into it.
         Rtf("g02", "44Y", Fonts.Arial9Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("g03", "7X", Fonts.Arial9Underline, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // g03's second column is 25Y and takes base.slownie in A50's DruY call. Its third column
         // is 12X, one less than in g01, g02 and g04, so the first three columns still add up to
         // 44 in every g row from g01 to g04.
         Rtf("g03", "25Y", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("g03", "12X", Fonts.Arial9Underline, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // g03's fourth column is right-aligned 50X, and A50 puts DF["rach_bank_pln"] there.
         Rtf("g03", "50X", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("g04", "7X", Fonts.Arial9Underline, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("g04", "24Y", Fonts.Arial8Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         Rtf("g04", "13X", Fonts.Arial9Underline, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // g04 matches g02 except that its fourth column is left-aligned. A50 passes base.nazwa to
         // both Y columns in one DruY call.
         Rtf("g04", "44Y", Fonts.Arial9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
         // The margins and scaling apply to the whole report, not to one row type.
         MarginesInit(5, 2, 2, 2);
         // The two scaling values differ: 100 and 95.
         Skala(100, 95);
         // Each SeparatorBeforeFirstColumn call affects only the key it names. A row type not
         // listed keeps whatever default the base class applies.
         SeparatorBeforeFirstColumn("p30", false);
         // p13 to p16 are the only thirteen-column data rows with the first-column separator
         // turned off. p11, P11, p12, p17, p19, p69 and P69 are not listed.
         SeparatorBeforeFirstColumn("p13", false);
         SeparatorBeforeFirstColumn("p14", false);
         SeparatorBeforeFirstColumn("p15", false);
         SeparatorBeforeFirstColumn("p16", false);
         // p24 and p21 get identical FormatRow values, which keeps the two header variants the
         // same height and spacing.
         FormatRow("p24", 2, 0, 0, 3, 0, Fonts.CourierNew12, KnownColor.Black);
         FormatRow("p21", 2, 0, 0, 3, 0, Fonts.CourierNew12, KnownColor.Black);
         FormatRow("p23", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
         // p22 is given 1 as its first value where p23 has 0. p23 has all five values at 0, so
         // each of its possibly repeated prints adds nothing extra through them.
         FormatRow("p22", 1, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
         // p11 and P11 differ only in the fourth value, 2 against 1, and their top borders differ
         // the same way.
         FormatRow("p11", 0, 0, 0, 2, 1, Fonts.CourierNew12, KnownColor.Black);
         FormatRow("P11", 0, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);
         // p19's borders span all 13 columns with 1 as the fourth value on both sides, and its
         // bottom border passes 0, not the 15 of p11 and P11.
         FormatRow("p19", 4, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);
         // The border range 0 to 13 matches the 13 columns each p and P row type declares above.
         // If a column is added to or removed from one of these rows, its border range no longer
         // lines up with the row.
         TopBorder("p11", 0, 13, 1, 2, KnownColor.Black);
         // The bottom borders of p11 and P11 pass 15 as the sixth value, where most other rows
         // pass 0. p15, p16, p20 and a11 also pass 15.
         BottomBorder("p11", 0, 13, 1, 1, 15, KnownColor.Black);
         TopBorder("P11", 0, 13, 1, 1, KnownColor.Black);
         BottomBorder("P11", 0, 13, 1, 1, 15, KnownColor.Black);
         TopBorder("p19", 0, 13, 1, 1, KnownColor.Black);
         BottomBorder("p19", 0, 13, 1, 1, 0, KnownColor.Black);
         // p12's FormatRow ends in 2, the same last value as p15, p16 and p17.
         FormatRow("p12", 1, 0, 0, 0, 2, Fonts.CourierNew12, KnownColor.Black);
         // p13 and p14 share FormatRow values, though their borders start at different columns, 8
         // and 6.
         FormatRow("p13", 4, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);
         FormatRow("p14", 4, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);
         // p15 and p16 share the same FormatRow values and the same borders, so they should be
         // changed together.
         FormatRow("p15", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
         FormatRow("p16", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
         // p17 differs from p15 and p16 only in its first FormatRow value, 1 against 0.
         FormatRow("p17", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
         // p20 and p30 differ in their first FormatRow value, 0 against 2. Their bottom borders
         // also differ, with 15 for p20 and 0 for p30 as the sixth value.
         FormatRow("p20", 0, 0, 0, 2, 0, Fonts.CourierNew12, KnownColor.Black);
         FormatRow("p30", 2, 0, 0, 2, 0, Fonts.CourierNew12, KnownColor.Black);
         FormatRow("p69", 1, 0, 0, 1, 0, Fonts.CourierNew12, KnownColor.Black);
         FormatRow("P69", 0, 0, 0, 1, 0, Fonts.CourierNew12, KnownColor.Black);
         // p24 and p21 get a top border and no bottom border. In A95's header block, the rule
         // under the last row comes from p22's bottom border, and p23 has no border of its own.
         TopBorder("p24", 0, 13, 1, 2, KnownColor.Black);
         TopBorder("p21", 0, 13, 1, 2, KnownColor.Black);
         BottomBorder("p22", 0, 13, 1, 1, 0, KnownColor.Black);
         // p12 has borders on both sides across all 13 columns, with 2 as the fourth value above
         // and below.
         TopBorder("p12", 0, 13, 1, 2, KnownColor.Black);
         BottomBorder("p12", 0, 13, 1, 2, 0, KnownColor.Black);
         // Here the p13 border starts at 8, not 0, so the first columns of this row get no top or
         // bottom rule, and the row also has no separator before its first column. Together these
         // leave the left side open.
         TopBorder("p13", 8, 13, 1, 1, KnownColor.Black);
         BottomBorder("p13", 8, 13, 1, 2, 0, KnownColor.Black);
         // p14, p15 and p16 start their borders at 6, two columns earlier than p13. If this edge
         // is moved, those three rows should stay in step.
         TopBorder("p14", 6, 13, 1, 1, KnownColor.Black);
         BottomBorder("p14", 6, 13, 1, 2, 0, KnownColor.Black);
         TopBorder("p15", 6, 13, 1, 2, KnownColor.Black);
         BottomBorder("p15", 6, 13, 1, 2, 15, KnownColor.Black);
         TopBorder("p16", 6, 13, 1, 2, KnownColor.Black);
         BottomBorder("p16", 6, 13, 1, 2, 15, KnownColor.Black);
         // p17's borders span all 13 columns with 1 as the fourth value above and below, the same
         // as p19, p69 and P69.
         TopBorder("p17", 0, 13, 1, 1, KnownColor.Black);
         BottomBorder("p17", 0, 13, 1, 1, 0, KnownColor.Black);
         TopBorder("p20", 0, 13, 1, 2, KnownColor.Black);
         BottomBorder("p20", 0, 13, 1, 2, 15, KnownColor.Black);
         TopBorder("p30", 0, 13, 1, 2, KnownColor.Black);
         BottomBorder("p30", 0, 13, 1, 2, 0, KnownColor.Black);
         TopBorder("p69", 0, 13, 1, 1, KnownColor.Black);
         BottomBorder("p69", 0, 13, 1, 1, 0, KnownColor.Black);
         TopBorder("P69", 0, 13, 1, 1, KnownColor.Black);
         BottomBorder("P69", 0, 13, 1, 1, 0, KnownColor.Black);
         // a12 and a13 lose the first-column separator, while a21, a00 and a11 are not listed.
         SeparatorBeforeFirstColumn("a12", false);
         SeparatorBeforeFirstColumn("a13", false);
         // a21 and a13 share the FormatRow values 4, 0, 0, 3, 0, and both use 3 as the fourth
         // border value.
         FormatRow("a21", 4, 0, 0, 3, 0, Fonts.CourierNew12, KnownColor.Black);
         // a11 has the same FormatRow values as p30.
         FormatRow("a11", 2, 0, 0, 2, 0, Fonts.CourierNew12, KnownColor.Black);
         FormatRow("a12", 1, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
         FormatRow("a13", 4, 0, 0, 3, 0, Fonts.CourierNew12, KnownColor.Black);
         // The a rows declare 6 columns each, so their border ranges end at 6, not at the 13 used
         // by the p rows.
         TopBorder("a21", 0, 6, 1, 3, KnownColor.Black);
         BottomBorder("a21", 0, 6, 1, 3, 0, KnownColor.Black);
         TopBorder("a11", 0, 6, 1, 2, KnownColor.Black);
         BottomBorder("a11", 0, 6, 1, 2, 15, KnownColor.Black);
         // a12 gets only a bottom border, spanning all six columns, and no top border.
         BottomBorder("a12", 0, 6, 1, 3, 0, KnownColor.Black);
         // a13 draws its rules only from column 5 to 6.
         TopBorder("a13", 5, 6, 1, 3, KnownColor.Black);
         BottomBorder("a13", 5, 6, 1, 3, 0, KnownColor.Black);
         // d11 and d31 have the separator turned off. d21 and d01 are not listed, and d00 gets no
         // row-level call at all.
         SeparatorBeforeFirstColumn("d11", false);
         SeparatorBeforeFirstColumn("d31", false);
         // d21 takes the FormatRow values 4, 0, 0, 1, 1, the same as p13, p14 and p19.
         FormatRow("d21", 4, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);
         // d01 differs from d21 in the first and fourth values, 0 and 2 against 4 and 1. Its top
         // border also uses 2 where the other d rows use 1.
         FormatRow("d01", 0, 0, 0, 2, 1, Fonts.CourierNew12, KnownColor.Black);
         // d31 and d11 get the same FormatRow values and the same borders on both sides.
         FormatRow("d31", 1, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);
         FormatRow("d11", 1, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);
         // The d rows declare 8 columns each, so their border ranges end at 8.
         TopBorder("d21", 0, 8, 1, 1, KnownColor.Black);
         BottomBorder("d21", 0, 8, 1, 1, 0, KnownColor.Black);
         TopBorder("d01", 0, 8, 1, 2, KnownColor.Black);
         BottomBorder("d01", 0, 8, 1, 1, 0, KnownColor.Black);
         TopBorder("d31", 0, 8, 1, 1, KnownColor.Black);
         BottomBorder("d31", 0, 8, 1, 1, 0, KnownColor.Black);
         TopBorder("d11", 0, 8, 1, 1, KnownColor.Black);
         BottomBorder("d11", 0, 8, 1, 1, 0, KnownColor.Black);
         // The separator for t01 is set here and again further down, with the same false value
         // both times.
         SeparatorBeforeFirstColumn("t01", false);
         SeparatorBeforeFirstColumn("t02", false);
         SeparatorBeforeFirstColumn("t03", false);
         SeparatorBeforeFirstColumn("t04", false);
         SeparatorBeforeFirstColumn("t05", false);
         SeparatorBeforeFirstColumn("t06", false);
         SeparatorBeforeFirstColumn("t07", false);
         SeparatorBeforeFirstColumn("t08", false);
         SeparatorBeforeFirstColumn("t09", false);
         SeparatorBeforeFirstColumn("t10", false);
         SeparatorBeforeFirstColumn("t11", false);
         SeparatorBeforeFirstColumn("t12", false);
         SeparatorBeforeFirstColumn("t13", false);
         SeparatorBeforeFirstColumn("t14", false);
         SeparatorBeforeFirstColumn("t15", false);
         SeparatorBeforeFirstColumn("t16", false);
         SeparatorBeforeFirstColumn("t17", false);
         SeparatorBeforeFirstColumn("t18", false);
         SeparatorBeforeFirstColumn("t19", false);
         // With this call every key from t01 to t20 has the first-column separator turned off.
         SeparatorBeforeFirstColumn("t20", false);
         SeparatorBeforeFirstColumn("w00", false);
         SeparatorBeforeFirstColumn("w11", false);
         SeparatorBeforeFirstColumn("W00", false);
         SeparatorBeforeFirstColumn("W11", false);
         SeparatorBeforeFirstColumn("m00", false);
         SeparatorBeforeFirstColumn("m11", false);
         // w11 and W11 get the same FormatRow values, 0, 0, 0, 1, 0, and the same borders.
         FormatRow("w11", 0, 0, 0, 1, 0, Fonts.CourierNew12, KnownColor.Black);
         // The border range 0 to 0 covers only the first column of w11 and W11.
         TopBorder("w11", 0, 0, 1, 1, KnownColor.Black);
         BottomBorder("w11", 0, 0, 1, 1, 0, KnownColor.Black);
         FormatRow("W11", 0, 0, 0, 1, 0, Fonts.CourierNew12, KnownColor.Black);
         TopBorder("W11", 0, 0, 1, 1, KnownColor.Black);
         BottomBorder("W11", 0, 0, 1, 1, 0, KnownColor.Black);
         // m11 gets row formatting but no borders, unlike w11 and W11.
         FormatRow("m11", 0, 0, 0, 2, 0, Fonts.CourierNew12, KnownColor.Black);
         // r00 and R00 only have their separators turned off, with no FormatRow or borders.
         SeparatorBeforeFirstColumn("r00", false);
         SeparatorBeforeFirstColumn("R00", false);
         SeparatorBeforeFirstColumn("j01", false);
         SeparatorBeforeFirstColumn("t01", false);
         SeparatorBeforeFirstColumn("v02", false);
         // v02 is the only row with a nonzero third value (50).
         FormatRow("v02", 0, 0, 50, 0, 2, Fonts.CourierNew12, KnownColor.Black);
         // v03 has its separator turned off and gets no FormatRow or borders.
         SeparatorBeforeFirstColumn("v03", false);
         SeparatorBeforeFirstColumn("e01", false);
         // e01 is the only row formatted with Arial10 instead of CourierNew12.
         FormatRow("e01", 1, 0, 0, 0, 2, Fonts.Arial10, KnownColor.Black);
         // e02, e03, e05 and u04 get only separator calls, with no FormatRow or borders.
         SeparatorBeforeFirstColumn("e02", false);
         SeparatorBeforeFirstColumn("e03", false);
         SeparatorBeforeFirstColumn("e05", false);
         SeparatorBeforeFirstColumn("u04", false);
         // All five g rows have their first-column separator turned off and get no FormatRow or
         // borders. The frames around A50's slip come from its own REC and LIN Draw calls.
         SeparatorBeforeFirstColumn("g00", false);
         SeparatorBeforeFirstColumn("g01", false);
         SeparatorBeforeFirstColumn("g02", false);
         SeparatorBeforeFirstColumn("g03", false);
         SeparatorBeforeFirstColumn("g04", false);
      }
      #endregion init
   }
}
