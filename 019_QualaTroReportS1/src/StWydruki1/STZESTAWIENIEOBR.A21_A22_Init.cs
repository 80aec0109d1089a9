/*
 * Sets up the named row layouts of the STZESTAWIENIEOBR report and feeds three summary rows
 * through them. Init registers cell sequences per row key with Rtf: x00–x04 in Courier New, and
 * p00–p06 in Arial or Tahoma. Each Rtf call adds one cell with a width or numeric format, a font,
 * an alignment, a flag and three colors. Init then sets margins, orientation, scale, row
 * formatting and borders for those keys. A21 and A22 load the shared field tp through Tabl and
 * hand the keys UTD, UT and UTA to DTVDru with rows p06, p03 and p05, so those rows must already
 * exist from Init.
 */
using QualaTro.Algor;
using System.Drawing;

namespace QualaTro.Report.S1.StWydruki1
{
	public partial class STZESTAWIENIEOBR : ReportBase
	{
			/// <summary>
			/// Handles two summaries in turn, UTD on row p06 and then UT on row p03, then drops
			/// both keys with DTVRemove once both DTVDru calls are done.
			/// </summary>
			public void A21() {
			// DTVDru gets the field name "tp" as a string, not the value, so each Tabl assignment
			// sits directly before the call that names it; swapping the pairs would hand UTD the
			// argument list built for UT.
			tp = Tabl(1, 3, 4, 5, 6, 7, 8, 9);
			DTVDru("UTD", "p06", "tp");           
			// Only the first two of the eight values differ from the UTD list (2, 1 against 1, 3).
			// Positions 4 through 9 are shared, and the count of eight matches the eight cells
			// defined for p03 and p06.
			tp = Tabl(2, 1, 4, 5, 6, 7, 8, 9);
			DTVDru("UT", "p03", "tp");
			// Both keys are removed together after both DTVDru calls, so the UTD data is still
			// present while UT is handled.
			DTVRemove("UT");
			DTVRemove("UTD");
			}

			/// <summary>
			/// Handles the UTA summary on row p05. Unlike A21, it leaves its key in place
			/// afterwards.
			/// </summary>
			public void A22() {
				// The second entry is -1 where A21 passes 3 or 1; the other six values match A21's
				// lists.
				tp = Tabl(1, -1, 4, 5, 6, 7, 8, 9);
				DTVDru("UTA", "p05", "tp");           
			}


		/// <summary>
		/// Every row key used later by FormatRow, SeparatorBeforeFirstColumn and the border calls
		/// gets its cells from Rtf before those calls run. Cells are added in call order, so the
		/// order of Rtf lines for a key is the column order.
		/// </summary>
		public override void Init() {
			// The x rows share three widths, 37 + 5 + 34 = 76 characters. From x00 to x04 only the
			// alignment and the flag change.
			Rtf("x00", "37X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x00", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x00", "34X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x01", "37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x01", "5X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x01", "34X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x02", "37X", Fonts.CourierNew10, Alignment.None, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x02", "5X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x02", "34X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x03", "37X", Fonts.CourierNew10, Alignment.None, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x03", "5X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x03", "34X", Fonts.CourierNew10, Alignment.None, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			// x04 is the only x row with the flag false on all three cells.
			Rtf("x04", "37X", Fonts.CourierNew10, Alignment.None, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x04", "5X", Fonts.CourierNew10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x04", "34X", Fonts.CourierNew10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
	
			// Only the "DALROZA" firm gets wider p00 columns: 15/12/12/12/12/15 instead of
			// 13/10/10/10/10/13, adding 2 characters to each of the six numeric cells, 12 in all.
			// The comparison is exact and case-sensitive, so any other spelling of the id falls
			// into the narrower layout.
			if (idfirm != "DALROZA") {
			Rtf("p00", "29X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "13X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "10X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "10X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "10X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "10X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "13X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			} else {
			Rtf("p00", "29X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "15X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "12X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "12X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "12X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "12X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "15X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			}

			// The p01 widths add up to 35 + 2 + 15 + 13 + 16 + 17 + 15 + 17 = 130. p02 and p04
			// repeat these widths exactly, while p00 is narrower at 98, or 110 for the wider firm
			// layout.
			Rtf("p01", "35X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "2X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "15X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// The fourth and sixth p01 cells are the only centered ones in this row, and the only
			// ones here with the flag false.
			Rtf("p01", "13X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "16X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "17X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "15X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "17X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

			// p02 keeps the p01 widths but makes all eight cells right-aligned with the flag true.
			Rtf("p02", "35X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "2X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "15X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "13X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "16X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "17X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "15X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "17X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

			// Podsumowania UT, UTD
			Rtf("p03", "35X", Fonts.Tahoma8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// After the 35- and 2-wide cells, the six remaining p03 cells take numeric format
			// patterns in place of widths, with Alignment.None. The first and last patterns have
			// more digit groups than the four middle ones.
			Rtf("p03", "2X", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// Inside the braces, the pattern follows the .NET positive;negative;zero section
			// layout, and the zero section is a single space.
			Rtf("p03", "{### ### ### ##0.00;-### ### ### ##0.00; }", Fonts.Tahoma8, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "{### ### ### ##0.00;-### ### ### ##0.00; }", Fonts.Tahoma8, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

			// p06 copies the p03 cells one for one, changing only the three colors to DarkBlue.
			Rtf("p06", "35X", Fonts.Tahoma8, Alignment.Center, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p06", "2X", Fonts.Tahoma8, Alignment.Right, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p06", "{### ### ### ##0.00;-### ### ### ##0.00; }", Fonts.Tahoma8, Alignment.None, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p06", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.None, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p06", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.None, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p06", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.None, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p06", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.None, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p06", "{### ### ### ##0.00;-### ### ### ##0.00; }", Fonts.Tahoma8, Alignment.None, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);

			// p04 has the same widths as p01 in Tahoma, with every cell right-aligned and the flag
			// false.
			Rtf("p04", "35X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "2X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "15X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "13X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "16X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "17X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "15X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "17X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

			// p05 has the only bold cell among the p rows, its leading cell, which also has the
			// flag false. All six numeric cells use the same pattern, the narrower one used in the
			// middle of p03.
			Rtf("p05", "35X", Fonts.Arial8Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "2X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

			// Called after every Rtf definition and before orientation and scale are set.
			MarginesInit(0, 5, 5, 0);

			// The same firm check as the p00 widths: the wider "DALROZA" columns go with the
			// other orientation, so changing one branch without the other can push the wider row
			// off the page.
			if (idfirm != "DALROZA") {
				Orientacja(false);
			} else {
				Orientacja(true);
			}

			// Set once for both orientations, so the wider firm layout is scaled the same as the
			// narrower one.
			Skala(100, 99);

			// Zestawienie odczytow
			SeparatorBeforeFirstColumn("x04", false);
			// x01 and x04 get non-zero first and last numeric arguments (4 and 2, 1 and 2), while
			// x02 and x03 pass zeros there.
			FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);                 // Pozycje
			// The span 0 to 3 equals the three cells defined for each x row, just as the p rows
			// below use 0 to 8 for their eight cells.
			TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
			BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);

			FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);                 // Podsumowanie
			BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);

			// x04 and p04 are the only rows given SeparatorBeforeFirstColumn, and both pass false.
			SeparatorBeforeFirstColumn("p04", false);
			// Each p row is formatted in Courier New 12 even though its cells were defined in
			// Arial or Tahoma 8. p01 and p02 use 3 in the last two arguments and the summary rows
			// use 2.
			FormatRow("p01", 2, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p02", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p03", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);                         // Podsumowanie UT
			FormatRow("p04", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);                         // Pozycje
			FormatRow("p05", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);                         // Podsumowanie UTA
			FormatRow("p06", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);                         // Podsumowanie UTD

			// The last argument here is 3 for p01 and p02 and 2 for p03, p05 and p06, matching the
			// last FormatRow argument of each row.
			TopBorder("p01", 0, 8, 1, 3, KnownColor.Black);
			BottomBorder("p01", 0, 8, 1, 3, 0, KnownColor.Black);

			TopBorder("p02", 0, 8, 1, 3, KnownColor.Black);
			BottomBorder("p02", 0, 8, 1, 3, 0, KnownColor.Black);

			// Each summary row gets a top and a bottom border over all eight cells. p04 and p00
			// get no border calls.
			TopBorder("p03", 0, 8, 1, 2, KnownColor.Black);
			BottomBorder("p03", 0, 8, 1, 2, 0, KnownColor.Black);

			TopBorder("p05", 0, 8, 1, 2, KnownColor.Black);
			BottomBorder("p05", 0, 8, 1, 2, 0, KnownColor.Black); 

			TopBorder("p06", 0, 8, 1, 2, KnownColor.Black);
			BottomBorder("p06", 0, 8, 1, 2, 0, KnownColor.Black); 

		}


	}
}
