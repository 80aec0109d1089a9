/*
 * Sets up the cell, row and page formatting of the BZSTATYSTYKA report by overriding
 * ReportBase.Init. Six row keys (p00, p21, p22, p01, p02, p11) each get fifteen Rtf calls that
 * pair a width string with a font, an alignment, a boolean flag and three colours. The method then
 * sets margins, orientation and scale, calls FormatRow on five of the keys and adds top and bottom
 * border settings. The file declares no fields; everything is passed through the helper methods it
 * calls, in one fixed order: cell formats, page setup, row formats, borders.
 */
namespace QualaTro.Report.H1.HrBzStat {
	using Algor;
	using Font = System.Drawing.Font;
	using System.Drawing;
	using System.Dynamic;
	using System.Runtime.CompilerServices;
	using Microsoft.CSharp.RuntimeBinder;
	using Binder=Microsoft.CSharp.RuntimeBinder.Binder;

	public partial class BZSTATYSTYKA: ReportBase {
		/// <summary>
		/// Runs the steps as one flat sequence with no branching, so the same layout is set on
		/// every call. Every Rtf call here passes Black, Black and White as its three colours, so
		/// cells differ only in width string, font, alignment and the boolean flag.
		/// </summary>
		public override void Init() {
			// p00 block: all fifteen cells are centred, and the flag is true at the 4th, 5th, 7th,
			// 9th, 10th and 15th positions. The width strings run 3X, 2X, 7X, 5X, 27X, 2X, 2X, 6X,
			// 5X, 5X, 3X, 3X, 3X, 3X, 3X, and every other key follows this same order.
			Rtf("p00", "3X", Fonts.Arial10, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "2X", Fonts.Arial10, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "7X", Fonts.Arial10, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "5X", Fonts.Arial10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// The wide 27X cell is the only one in p00 that uses Arial8 instead of Arial10.
			Rtf("p00", "27X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "2X", Fonts.Arial10, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "2X", Fonts.Arial10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "6X", Fonts.Arial10, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "5X", Fonts.Arial10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "5X", Fonts.Arial10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "3X", Fonts.Arial10, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "3X", Fonts.Arial10, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "3X", Fonts.Arial10, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "3X", Fonts.Arial10, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "3X", Fonts.Arial10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p21 block: centred Arial10 throughout, including the 27X cell. The flag is true at
			// positions 4 through 7, 10 and 15, so its pattern differs from p00.
			Rtf("p21", "3X", Fonts.Arial10, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "2X", Fonts.Arial10, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "7X", Fonts.Arial10, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "5X", Fonts.Arial10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "27X", Fonts.Arial10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "2X", Fonts.Arial10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "2X", Fonts.Arial10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "6X", Fonts.Arial10, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "5X", Fonts.Arial10, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "5X", Fonts.Arial10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "3X", Fonts.Arial10, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "3X", Fonts.Arial10, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "3X", Fonts.Arial10, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "3X", Fonts.Arial10, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "3X", Fonts.Arial10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p22 block: centred Arial10, with the flag false only for the first three cells and
			// true from the 5X cell through the last.
			Rtf("p22", "3X", Fonts.Arial10, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "2X", Fonts.Arial10, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "7X", Fonts.Arial10, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "5X", Fonts.Arial10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "27X", Fonts.Arial10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "2X", Fonts.Arial10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "2X", Fonts.Arial10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "6X", Fonts.Arial10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "5X", Fonts.Arial10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "5X", Fonts.Arial10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "3X", Fonts.Arial10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "3X", Fonts.Arial10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "3X", Fonts.Arial10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "3X", Fonts.Arial10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "3X", Fonts.Arial10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p01 block: the first five cells, up to and including 27X, are right-aligned, and
			// cells six through fifteen are left-aligned. The flag is true at positions 4, 5, 7,
			// 8, 9, 10 and 15.
			Rtf("p01", "3X", Fonts.Arial10, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "2X", Fonts.Arial10, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "7X", Fonts.Arial10, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "5X", Fonts.Arial10, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// As in p00, the 27X cell of p01 is set in Arial8 while its neighbours use Arial10.
			Rtf("p01", "27X", Fonts.Arial8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "2X", Fonts.Arial10, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "2X", Fonts.Arial10, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "6X", Fonts.Arial10, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "5X", Fonts.Arial10, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "5X", Fonts.Arial10, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// Positions 11 to 14 take the width string "###" in p01, where p00, p21 and p22 use
			// "3X". The same four positions use "###" in p02 and p11 as well.
			Rtf("p01", "###", Fonts.Arial10, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "###", Fonts.Arial10, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "###", Fonts.Arial10, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "###", Fonts.Arial10, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "3X", Fonts.Arial10, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p02 block: the alignment split and flag pattern match p01. The 27X cell stays in
			// Arial10, and the font drops to Arial9 from the sixth cell onward.
			Rtf("p02", "3X", Fonts.Arial10, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "2X", Fonts.Arial10, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "7X", Fonts.Arial10, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "5X", Fonts.Arial10, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "27X", Fonts.Arial10, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "2X", Fonts.Arial9, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "2X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "6X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "5X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "5X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "###", Fonts.Arial9, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "###", Fonts.Arial9, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "###", Fonts.Arial9, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "###", Fonts.Arial9, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "3X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p11 block: alignment, flags and "###" positions match p01 and p02. Arial9 starts one
			// cell earlier than in p02, at the 27X cell.
			Rtf("p11", "3X", Fonts.Arial10, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p11", "2X", Fonts.Arial10, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p11", "7X", Fonts.Arial10, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p11", "5X", Fonts.Arial10, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p11", "27X", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p11", "2X", Fonts.Arial9, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p11", "2X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p11", "6X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p11", "5X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p11", "5X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p11", "###", Fonts.Arial9, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p11", "###", Fonts.Arial9, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p11", "###", Fonts.Arial9, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p11", "###", Fonts.Arial9, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p11", "3X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// Page setup follows the cell formats and passes the four margin values 1, 5, 5 and 2.
			MarginesInit(1, 5, 5, 2);
			// Passes false to Orientacja; the shown code does not define which orientation that
			// selects.
			Orientacja(false);
			// Both scale arguments are 100.
			Skala(100, 100);
			// Only p02 gets a SeparatorBeforeFirstColumn call, and its flag is false. The other
			// keys receive no such call here.
			SeparatorBeforeFirstColumn("p02", false);
			// Every FormatRow call uses CourierNew12 and Black; only the five integer arguments
			// change between keys. For p21 they are 2, 0, 3, 3, 0, and p21 is the only key whose
			// first integer is 2.
			FormatRow("p21", 2, 0, 3, 3, 0, Fonts.CourierNew12, KnownColor.Black);
			// For p22 the five integers are 1, 0, 3, 0, 3, which is the reverse placement of the 3
			// and 0 in the last two positions compared with p21.
			FormatRow("p22", 1, 0, 3, 0, 3, Fonts.CourierNew12, KnownColor.Black);
			// p01 and p02 receive identical FormatRow arguments (1, 0, 3, 3, 3), so a change meant
			// for one of them has to be made on its own line.
			FormatRow("p01", 1, 0, 3, 3, 3, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p02", 1, 0, 3, 3, 3, Fonts.CourierNew12, KnownColor.Black);
			// p11 uses 0 as its first integer and 1 in the last two positions, where the other
			// keys use 3 or 0.
			FormatRow("p11", 0, 0, 3, 1, 1, Fonts.CourierNew12, KnownColor.Black);
			// The border calls all end with Black. p21 gets only a top border, with 2 as its third
			// argument.
			TopBorder("p21", 0, 15, 2, 3, KnownColor.Black);
			// p22 gets only a bottom border, with the same 0, 15, 2, 3 values as the p21 top
			// border and an extra 0 before the colour.
			BottomBorder("p22", 0, 15, 2, 3, 0, KnownColor.Black);
			// p01 has both borders; its top uses 0 and its bottom uses 1 as the third argument,
			// with 3 as the fourth on both.
			TopBorder("p01", 0, 15, 0, 3, KnownColor.Black);
			BottomBorder("p01", 0, 15, 1, 3, 0, KnownColor.Black);
			// p02's borders start from 4 instead of 0, unlike every other border call in this
			// method. Its top uses 0 and its bottom uses 2 as the third argument.
			TopBorder("p02", 4, 15, 0, 3, KnownColor.Black);
			BottomBorder("p02", 4, 15, 2, 3, 0, KnownColor.Black);
			// p11's borders repeat p01's third arguments (0 top, 1 bottom) but pass 1 instead of 3
			// as the fourth argument.
			TopBorder("p11", 0, 15, 0, 1, KnownColor.Black);
			BottomBorder("p11", 0, 15, 1, 1, 0, KnownColor.Black);
		}
	}
}
