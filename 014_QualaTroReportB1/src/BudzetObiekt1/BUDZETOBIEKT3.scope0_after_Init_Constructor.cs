/*
 * Sets up the layout of a report built on ReportBase. Init first registers column definitions for
 * thirteen row keys through Rtf: x00 to x04, plus p00, p01, p02, p11, p21, p22, p31 and p32. It
 * then sets page-wide values, and finally gives most of those keys row-level formatting and top
 * and bottom borders. Every step is a call into members of this class or its base, so the data
 * lives wherever those members store it. The file keeps one order throughout: a key's Rtf calls
 * come before its FormatRow and border calls. Two partial hooks take a dynamic record for use
 * elsewhere in the class.
 */
#pragma warning disable 1591

namespace QualaTro.Report.B1.BudzetObiekt1
{
	using System.Dynamic;
	using System.Runtime.CompilerServices;
	using System.Drawing;
	using QualaTro.Algor;
	public partial class BUDZETOBIEKT3 : ReportBase
	{
		/// <summary>
		/// Partial method with no body here. By C# rules, calls to it are removed at compile time
		/// unless another part of the class supplies a body. REC is dynamic, so member access on it
		/// is bound at run time.
		/// </summary>
		partial void scope0(dynamic REC);
		/// <summary>
		/// Same partial pattern as scope0, taking the same kind of dynamic record.
		/// </summary>
		partial void after(dynamic REC);
		/// <summary>
		/// Empty constructor; all layout setup is done in Init, not here.
		/// </summary>
		public BUDZETOBIEKT3()
		{
		}
		/// <summary>
		/// Runs in three stages: Rtf column definitions, then page-wide calls, then FormatRow and
		/// border calls per key. x00 and p00 receive columns but no FormatRow or border call here.
		/// </summary>
		public override void Init()
		{
			//inicjalizacja tabeli Records
			Rtf("x00", "37X"	, Fonts.CourierNew10	, Alignment.LEFT	, true	, KnownColor.DarkSlateGray	, KnownColor.DarkSlateGray	, KnownColor.White);
			// With the call above and the one below, x00 gets three column definitions. Each
			// definition has a format code, font, alignment, a flag and three colors, all
			// DarkSlateGray on White for every x row.
			Rtf("x00", "5X"	, Fonts.CourierNew10	, Alignment.LEFT	, true	, KnownColor.DarkSlateGray	, KnownColor.DarkSlateGray	, KnownColor.White);
			Rtf("x00", "43X"	, Fonts.CourierNew10	, Alignment.LEFT	, true	, KnownColor.DarkSlateGray	, KnownColor.DarkSlateGray	, KnownColor.White);
			// x01 repeats x00's three format codes but centers all three columns.
			Rtf("x01", "37X"	, Fonts.CourierNew10	, Alignment.CENTER	, true	, KnownColor.DarkSlateGray	, KnownColor.DarkSlateGray	, KnownColor.White);
			Rtf("x01", "5X"	, Fonts.CourierNew10	, Alignment.CENTER	, true	, KnownColor.DarkSlateGray	, KnownColor.DarkSlateGray	, KnownColor.White);
			Rtf("x01", "43X"	, Fonts.CourierNew10	, Alignment.CENTER	, true	, KnownColor.DarkSlateGray	, KnownColor.DarkSlateGray	, KnownColor.White);
			// x02 and x03 swap x00's third code "43X" for "39Z". The two rows differ only in that
			// third column's alignment: LEFT here, RIGHT in x03.
			Rtf("x02", "37X"	, Fonts.CourierNew10	, Alignment.RIGHT	, true	, KnownColor.DarkSlateGray	, KnownColor.DarkSlateGray	, KnownColor.White);
			Rtf("x02", "5X"	, Fonts.CourierNew10	, Alignment.CENTER	, true	, KnownColor.DarkSlateGray	, KnownColor.DarkSlateGray	, KnownColor.White);
			Rtf("x02", "39Z"	, Fonts.CourierNew10	, Alignment.LEFT	, true	, KnownColor.DarkSlateGray	, KnownColor.DarkSlateGray	, KnownColor.White);
			Rtf("x03", "37X"	, Fonts.CourierNew10	, Alignment.RIGHT	, true	, KnownColor.DarkSlateGray	, KnownColor.DarkSlateGray	, KnownColor.White);
			Rtf("x03", "5X"	, Fonts.CourierNew10	, Alignment.CENTER	, true	, KnownColor.DarkSlateGray	, KnownColor.DarkSlateGray	, KnownColor.White);
			Rtf("x03", "39Z"	, Fonts.CourierNew10	, Alignment.RIGHT	, true	, KnownColor.DarkSlateGray	, KnownColor.DarkSlateGray	, KnownColor.White);
			// x04 is the only x row whose flag is false in all three columns, and its third code
			// is "38Z" rather than "39Z".
			Rtf("x04", "37X"	, Fonts.CourierNew10	, Alignment.RIGHT	, false	, KnownColor.DarkSlateGray	, KnownColor.DarkSlateGray	, KnownColor.White);
			Rtf("x04", "5X"	, Fonts.CourierNew10	, Alignment.LEFT	, false	, KnownColor.DarkSlateGray	, KnownColor.DarkSlateGray	, KnownColor.White);
			// default(Alignment) yields the enum's zero value; which named member that is depends
			// on how Alignment is declared.
			Rtf("x04", "38Z"	, Fonts.CourierNew10	, default(Alignment)	, false	, KnownColor.DarkSlateGray	, KnownColor.DarkSlateGray	, KnownColor.White);
			// Each p row gets seven columns. p00 uses Arial8 in Black, with LEFT alignment and a
			// true flag in every column.
			Rtf("p00", "5X"	, Fonts.Arial8	, Alignment.LEFT	, true	, KnownColor.Black	, KnownColor.Black	, KnownColor.White);
			Rtf("p00", "6X"	, Fonts.Arial8	, Alignment.LEFT	, true	, KnownColor.Black	, KnownColor.Black	, KnownColor.White);
			Rtf("p00", "36Y"	, Fonts.Arial8	, Alignment.LEFT	, true	, KnownColor.Black	, KnownColor.Black	, KnownColor.White);
			Rtf("p00", "13X"	, Fonts.Arial8	, Alignment.LEFT	, true	, KnownColor.Black	, KnownColor.Black	, KnownColor.White);
			Rtf("p00", "13X"	, Fonts.Arial8	, Alignment.LEFT	, true	, KnownColor.Black	, KnownColor.Black	, KnownColor.White);
			Rtf("p00", "13X"	, Fonts.Arial8	, Alignment.LEFT	, true	, KnownColor.Black	, KnownColor.Black	, KnownColor.White);
			Rtf("p00", "13X"	, Fonts.Arial8	, Alignment.LEFT	, true	, KnownColor.Black	, KnownColor.Black	, KnownColor.White);
			// p21 reuses p00's format codes in Arial9; its second column is RIGHT and the five
			// after it are CENTER.
			Rtf("p21", "5X"	, Fonts.Arial9	, Alignment.LEFT	, true	, KnownColor.Black	, KnownColor.Black	, KnownColor.White);
			Rtf("p21", "6X"	, Fonts.Arial9	, Alignment.RIGHT	, true	, KnownColor.Black	, KnownColor.Black	, KnownColor.White);
			Rtf("p21", "36Y"	, Fonts.Arial9	, Alignment.CENTER	, true	, KnownColor.Black	, KnownColor.Black	, KnownColor.White);
			Rtf("p21", "13X"	, Fonts.Arial9	, Alignment.CENTER	, true	, KnownColor.Black	, KnownColor.Black	, KnownColor.White);
			Rtf("p21", "13X"	, Fonts.Arial9	, Alignment.CENTER	, true	, KnownColor.Black	, KnownColor.Black	, KnownColor.White);
			Rtf("p21", "13X"	, Fonts.Arial9	, Alignment.CENTER	, true	, KnownColor.Black	, KnownColor.Black	, KnownColor.White);
			Rtf("p21", "13X"	, Fonts.Arial9	, Alignment.CENTER	, true	, KnownColor.Black	, KnownColor.Black	, KnownColor.White);
			// p22 swaps p21's first two alignments (RIGHT, then LEFT). It colors every column
			// DarkRed except the fifth and sixth, which stay Black.
			Rtf("p22", "5X"	, Fonts.Arial9	, Alignment.RIGHT	, true	, KnownColor.DarkRed	, KnownColor.DarkRed	, KnownColor.White);
			Rtf("p22", "6X"	, Fonts.Arial9	, Alignment.LEFT	, true	, KnownColor.DarkRed	, KnownColor.DarkRed	, KnownColor.White);
			Rtf("p22", "36Y"	, Fonts.Arial9	, Alignment.CENTER	, true	, KnownColor.DarkRed	, KnownColor.DarkRed	, KnownColor.White);
			Rtf("p22", "13X"	, Fonts.Arial9	, Alignment.CENTER	, true	, KnownColor.DarkRed	, KnownColor.DarkRed	, KnownColor.White);
			Rtf("p22", "13X"	, Fonts.Arial9	, Alignment.CENTER	, true	, KnownColor.Black	, KnownColor.Black	, KnownColor.White);
			Rtf("p22", "13X"	, Fonts.Arial9	, Alignment.CENTER	, true	, KnownColor.Black	, KnownColor.Black	, KnownColor.White);
			Rtf("p22", "13X"	, Fonts.Arial9	, Alignment.CENTER	, true	, KnownColor.DarkRed	, KnownColor.DarkRed	, KnownColor.White);
			// p01 and p02 get identical column definitions and differ only in their FormatRow and
			// border values below. In both, the second column is the only one with a false flag.
			Rtf("p01", "4X"	, Fonts.Arial9Bold	, Alignment.LEFT	, true	, KnownColor.Black	, KnownColor.Black	, KnownColor.White);
			Rtf("p01", "6X"	, Fonts.Arial9Bold	, Alignment.RIGHT	, false	, KnownColor.Black	, KnownColor.Black	, KnownColor.White);
			Rtf("p01", "30Y"	, Fonts.Arial9Bold	, Alignment.LEFT	, true	, KnownColor.Black	, KnownColor.Black	, KnownColor.White);
			// This numeric pattern with two decimals fills the last four columns of p01, p02, p31
			// and p32 and the last three of p11; no x row uses it.
			Rtf("p01", "###  ###  ##0.00"	, Fonts.Arial9Bold	, Alignment.RIGHT	, true	, KnownColor.Black	, KnownColor.Black	, KnownColor.White);
			Rtf("p01", "###  ###  ##0.00"	, Fonts.Arial9Bold	, Alignment.RIGHT	, true	, KnownColor.Black	, KnownColor.Black	, KnownColor.White);
			Rtf("p01", "###  ###  ##0.00"	, Fonts.Arial9Bold	, Alignment.RIGHT	, true	, KnownColor.Black	, KnownColor.Black	, KnownColor.White);
			Rtf("p01", "###  ###  ##0.00"	, Fonts.Arial9Bold	, Alignment.RIGHT	, true	, KnownColor.Black	, KnownColor.Black	, KnownColor.White);
			Rtf("p02", "4X"	, Fonts.Arial9Bold	, Alignment.LEFT	, true	, KnownColor.Black	, KnownColor.Black	, KnownColor.White);
			Rtf("p02", "6X"	, Fonts.Arial9Bold	, Alignment.RIGHT	, false	, KnownColor.Black	, KnownColor.Black	, KnownColor.White);
			Rtf("p02", "30Y"	, Fonts.Arial9Bold	, Alignment.LEFT	, true	, KnownColor.Black	, KnownColor.Black	, KnownColor.White);
			Rtf("p02", "###  ###  ##0.00"	, Fonts.Arial9Bold	, Alignment.RIGHT	, true	, KnownColor.Black	, KnownColor.Black	, KnownColor.White);
			Rtf("p02", "###  ###  ##0.00"	, Fonts.Arial9Bold	, Alignment.RIGHT	, true	, KnownColor.Black	, KnownColor.Black	, KnownColor.White);
			Rtf("p02", "###  ###  ##0.00"	, Fonts.Arial9Bold	, Alignment.RIGHT	, true	, KnownColor.Black	, KnownColor.Black	, KnownColor.White);
			Rtf("p02", "###  ###  ##0.00"	, Fonts.Arial9Bold	, Alignment.RIGHT	, true	, KnownColor.Black	, KnownColor.Black	, KnownColor.White);
			// p31 and p32 copy p01's layout in Navy, except that p31's third column uses
			// Arial8Bold where p32 uses Arial9Bold.
			Rtf("p31", "5X"	, Fonts.Arial9Bold	, Alignment.LEFT	, true	, KnownColor.Navy	, KnownColor.Navy	, KnownColor.White);
			Rtf("p31", "6X"	, Fonts.Arial9Bold	, Alignment.RIGHT	, false	, KnownColor.Navy	, KnownColor.Navy	, KnownColor.White);
			Rtf("p31", "30Y"	, Fonts.Arial8Bold	, Alignment.LEFT	, true	, KnownColor.Navy	, KnownColor.Navy	, KnownColor.White);
			Rtf("p31", "###  ###  ##0.00"	, Fonts.Arial9Bold	, Alignment.RIGHT	, true	, KnownColor.Navy	, KnownColor.Navy	, KnownColor.White);
			Rtf("p31", "###  ###  ##0.00"	, Fonts.Arial9Bold	, Alignment.RIGHT	, true	, KnownColor.Navy	, KnownColor.Navy	, KnownColor.White);
			Rtf("p31", "###  ###  ##0.00"	, Fonts.Arial9Bold	, Alignment.RIGHT	, true	, KnownColor.Navy	, KnownColor.Navy	, KnownColor.White);
			Rtf("p31", "###  ###  ##0.00"	, Fonts.Arial9Bold	, Alignment.RIGHT	, true	, KnownColor.Navy	, KnownColor.Navy	, KnownColor.White);
			Rtf("p32", "5X"	, Fonts.Arial9Bold	, Alignment.LEFT	, true	, KnownColor.Navy	, KnownColor.Navy	, KnownColor.White);
			Rtf("p32", "6X"	, Fonts.Arial9Bold	, Alignment.RIGHT	, false	, KnownColor.Navy	, KnownColor.Navy	, KnownColor.White);
			Rtf("p32", "30Y"	, Fonts.Arial9Bold	, Alignment.LEFT	, true	, KnownColor.Navy	, KnownColor.Navy	, KnownColor.White);
			Rtf("p32", "###  ###  ##0.00"	, Fonts.Arial9Bold	, Alignment.RIGHT	, true	, KnownColor.Navy	, KnownColor.Navy	, KnownColor.White);
			Rtf("p32", "###  ###  ##0.00"	, Fonts.Arial9Bold	, Alignment.RIGHT	, true	, KnownColor.Navy	, KnownColor.Navy	, KnownColor.White);
			Rtf("p32", "###  ###  ##0.00"	, Fonts.Arial9Bold	, Alignment.RIGHT	, true	, KnownColor.Navy	, KnownColor.Navy	, KnownColor.White);
			Rtf("p32", "###  ###  ##0.00"	, Fonts.Arial9Bold	, Alignment.RIGHT	, true	, KnownColor.Navy	, KnownColor.Navy	, KnownColor.White);
			// p11 is DarkRed and keeps p00's "36Y" and one "13X" text column, so only its last
			// three columns use the numeric pattern.
			Rtf("p11", "5X"	, Fonts.Arial9	, Alignment.RIGHT	, true	, KnownColor.DarkRed	, KnownColor.DarkRed	, KnownColor.White);
			Rtf("p11", "6X"	, Fonts.Arial9	, Alignment.LEFT	, false	, KnownColor.DarkRed	, KnownColor.DarkRed	, KnownColor.White);
			Rtf("p11", "36Y"	, Fonts.Arial9	, Alignment.LEFT	, true	, KnownColor.DarkRed	, KnownColor.DarkRed	, KnownColor.White);
			Rtf("p11", "13X"	, Fonts.Arial9	, Alignment.LEFT	, true	, KnownColor.DarkRed	, KnownColor.DarkRed	, KnownColor.White);
			Rtf("p11", "###  ###  ##0.00"	, Fonts.Arial9	, Alignment.RIGHT	, true	, KnownColor.DarkRed	, KnownColor.DarkRed	, KnownColor.White);
			Rtf("p11", "###  ###  ##0.00"	, Fonts.Arial9	, Alignment.RIGHT	, true	, KnownColor.DarkRed	, KnownColor.DarkRed	, KnownColor.White);
			Rtf("p11", "###  ###  ##0.00"	, Fonts.Arial9	, Alignment.RIGHT	, true	, KnownColor.DarkRed	, KnownColor.DarkRed	, KnownColor.White);
			// These page-wide calls name no row key and sit after every Rtf call and before any
			// row formatting.
			Rozmiar(0	, 0);
			MarginesInit(0, 5, 5, 2);
			Skala(100, 100);
			// x04 is the only key given a SeparatorBeforeFirstColumn call, here with false.
			SeparatorBeforeFirstColumn("x04", false);
			// "x01
			FormatRow("x01", 4
				, 0, 5
				, 4, 2
				, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			// The 3 here equals the number of columns Rtf gave each x row, and the p rows' border
			// calls below use 7, their column count. x01 alone passes 4 as TopBorder's last
			// number; p rows pass 2.
			TopBorder("x01", 0, 3, 1,
					4, KnownColor.DarkSlateGray);
			// BottomBorder takes one more number than TopBorder; that extra value is 0 in every
			// call in this method.
			BottomBorder("x01", 0, 3, 1,
					2, 0, KnownColor.DarkSlateGray);
			// "x02
			FormatRow("x02", 0, 0, 5,
					0, 0,
					Fonts.CourierNew10, KnownColor.DarkSlateGray);
			// "x03
			FormatRow("x03", 0, 0, 5,
					0, 0,
					Fonts.CourierNew10, KnownColor.DarkSlateGray);
			// "x04
			FormatRow("x04", 1
				, 0, 5
				, 0, 2
				, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			// x04 gets only a bottom border, while x02 and x03 get no border calls at all.
			BottomBorder("x04", 0, 3, 1,
					2, 0, KnownColor.DarkSlateGray);
			// "p21
			FormatRow("p21", 2
				, 0, 0
				, 2, 2
				, Fonts.CourierNew12, KnownColor.Black);
			// Every p row passes CourierNew12 and Black to FormatRow, although its Rtf columns use
			// Arial fonts and, for p22, p31, p32 and p11, other colors. Editing one set of
			// arguments leaves the other unchanged. p22's first value is 1 against p21's 2.
			FormatRow("p22", 1
				, 0, 0
				, 2, 2
				, Fonts.CourierNew12, KnownColor.Black);
			// "p01
			FormatRow("p01", 0
				, 0, 0
				, 2, 2
				, Fonts.CourierNew12, KnownColor.Black);
			// p02 matches p01's FormatRow except for a first value of 1 instead of 0.
			FormatRow("p02", 1
				, 0, 0
				, 2, 2
				, Fonts.CourierNew12, KnownColor.Black);
			// p11 passes exactly the same FormatRow values as p01 and p31.
			FormatRow("p11", 0
				, 0, 0
				, 2, 2
				, Fonts.CourierNew12, KnownColor.Black);
			// "p31
			FormatRow("p31", 0
				, 0, 0
				, 2, 2
				, Fonts.CourierNew12, KnownColor.Black);
			// p32 differs from p31 only in its first value, 1 instead of 0, the same split as p02
			// and p01.
			FormatRow("p32", 1
				, 0, 0
				, 2, 2
				, Fonts.CourierNew12, KnownColor.Black);
			// The fourth border value is 2 on both top and bottom for p21, p22, p02 and p32, and 1
			// for p01 and p31.
			TopBorder("p21", 0, 7, 2,
					2, KnownColor.Black);
			BottomBorder("p21", 0, 7, 2,
					2, 0, KnownColor.Black);
			TopBorder("p22", 0, 7, 2,
					2, KnownColor.Black);
			BottomBorder("p22", 0, 7, 2,
					2, 0, KnownColor.Black);
			TopBorder("p01", 0, 7, 1,
					2, KnownColor.Black);
			BottomBorder("p01", 0, 7, 1,
					2, 0, KnownColor.Black);
			TopBorder("p02", 0, 7, 2,
					2, KnownColor.Black);
			BottomBorder("p02", 0, 7, 2,
					2, 0, KnownColor.Black);
			// p11 is the only key whose top and bottom calls differ: 0 on top and 1 on the bottom.
			TopBorder("p11", 0, 7, 0,
					2, KnownColor.Black);
			BottomBorder("p11", 0, 7, 1,
					2, 0, KnownColor.Black);
			TopBorder("p31", 0, 7, 1,
					2, KnownColor.Black);
			BottomBorder("p31", 0, 7, 1,
					2, 0, KnownColor.Black);
			// p32 pairs with p02 by using 2 on top and bottom, just as p31 pairs with p01 by using
			// 1.
			TopBorder("p32", 0, 7, 2,
					2, KnownColor.Black);
			BottomBorder("p32", 0, 7, 2,
					2, 0, KnownColor.Black);
		}
	}
}
#pragma warning restore 1591
