/*
 * Sets up the fixed layout of the NOTAODSETW report by overriding Init with a series of calls that
 * take only string, number, Fonts and KnownColor arguments. Row keys such as "p00", "p21" or "k01"
 * tie the calls together. First come runs of Rtf calls grouped by key, then FormatRow,
 * SeparatorBeforeFirstColumn, TopBorder and BottomBorder calls that refer back to the same keys.
 * Margins, Orientacja and Kopia are set in between. Nothing here reads data or branches, so every
 * run of Init makes the same calls in the same order.
 */
#region Using

using System.Drawing;

using QualaTro.Algor;

#endregion // Using

namespace QualaTro.Report.F1.FiNotaodsEuro
{
	public partial class NOTAODSETW : ReportBase
	{
		/// <summary>
		/// Takes no input and returns nothing, so its whole effect lies in what the called helpers
		/// keep. The order of calls within a key's run is the order its entries are registered, so
		/// inserting or moving a line shifts every later entry of that key.
		/// </summary>
		public override void Init()
		{
			// The "p00" run has 14 entries. "p21" and "p22" reuse the same 14 format tokens in the
			// same order, from "4X" to "7X", so the rows stay aligned slot by slot. Changing a
			// token here without the matching lines in those runs would break that match.
			Rtf( "p00", "4X", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p00", "19X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p00", "9X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p00", "9X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p00", "10X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p00", "6X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p00", "12X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p00", "10X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p00", "12X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p00", "9X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p00", "3X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p00", "9X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p00", "2X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p00", "7X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			// Unlike "p00", whose slots mix Right, Center and false, every "p21" entry is Right
			// with true.
			Rtf( "p21", "4X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p21", "19X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p21", "9X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p21", "9X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p21", "10X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p21", "6X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p21", "12X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p21", "10X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p21", "12X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p21", "9X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p21", "3X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p21", "9X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p21", "2X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p21", "7X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			// "p22" is a line-for-line copy of "p21" except for its key. The two rows differ only
			// in the FormatRow and border calls further down.
			Rtf( "p22", "4X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p22", "19X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p22", "9X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p22", "9X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p22", "10X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p22", "6X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p22", "12X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p22", "10X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p22", "12X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p22", "9X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p22", "3X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p22", "9X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p22", "2X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p22", "7X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			// "p01" also has 14 entries. Its first two and last two tokens match "p00", but slots
			// 3 to 10 and slot 12 carry date and number patterns instead of plain tokens.
			Rtf( "p01", "4X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p01", "19X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			// Only the first two of the three dates in "p01" pass false. The third date and the
			// one in slot 12 pass true.
			Rtf( "p01", "Ayyyy.MM.dd", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p01", "Ayyyy.MM.dd", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p01", "Ayyyy.MM.dd", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			// In .NET custom-format syntax, "########" is a run of eight digit placeholders with
			// no zero placeholder.
			Rtf( "p01", "########", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			// The three semicolon-separated sections follow .NET's positive, negative and zero
			// layout. A value of -5 takes the second section, which supplies its own minus sign. A
			// value of 0 takes the third section, which is a single space, so a zero amount prints
			// blank.
			Rtf( "p01", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p01", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p01", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p01", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p01", "3X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			// Slot 12 of "p01" holds a date pattern where "p00" holds "9X".
			Rtf( "p01", "Ayyyy.MM.dd", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p01", "2X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p01", "7X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			// "p02" has 10 entries. The first five use Arial9, with "11X" as the only Left-aligned
			// one and the only one passing true. The last five use Tahoma9Bold with numeric
			// patterns.
			Rtf( "p02", "4X", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p02", "19X", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p02", "10X", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p02", "10X", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p02", "11X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			// Uses seven digit placeholders, one fewer than the "########" slot in "p01" and
			// "p03".
			Rtf( "p02", "#######", Fonts.Tahoma9Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			// Its negative section starts with three "#" where the other amount patterns start
			// with two.
			Rtf( "p02", "{### ### ### ##0.00;-### ### ### ##0.00; }", Fonts.Tahoma9Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p02", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Tahoma9Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p02", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Tahoma9Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p02", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Tahoma9Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			// "p03" mirrors the first ten "p01" slots with the same tokens and patterns. Only the
			// first six pass false here, and the Left and Center alignments of the first two slots
			// are kept.
			Rtf( "p03", "4X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p03", "19X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p03", "Ayyyy.MM.dd", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p03", "Ayyyy.MM.dd", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p03", "Ayyyy.MM.dd", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p03", "########", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p03", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p03", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p03", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p03", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			// "m01" gets one entry using Verdana8_5.
			Rtf( "m01", "90X", Fonts.Verdana8_5, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
			// Each of "e03", "k01" and "k02" gets three entries. The third token in each run ends
			// in "Y" rather than "X".
			Rtf( "e03", "3X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "e03", "22X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
			// This is the only Arial11Bold entry in Init.
			Rtf( "e03", "69Y", Fonts.Arial11Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
			// All three "k01" entries are Verdana9Bold. In "k02" only the third entry is bold.
			Rtf( "k01", "10X", Fonts.Verdana9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "k01", "9X", Fonts.Verdana9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "k01", "53Y", Fonts.Verdana9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "k02", "3X", Fonts.Verdana9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "k02", "20X", Fonts.Verdana9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "k02", "53Y", Fonts.Verdana9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
			// "n01" and "n02" each have a single entry and differ only in Verdana9 versus
			// Verdana9Bold.
			Rtf( "n01", "53X", Fonts.Verdana9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "n02", "53X", Fonts.Verdana9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );

			// "n01", "n02" and "p21" get identical FormatRow arguments (2, 0, 3, 3, 0). "p22" gets
			// (1, 0, 3, 0, 3), and "p01" to "p03" get (1, 0, 3, 3, 3).
			FormatRow( "n01", 2 , 0, 3, 3, 0, Fonts.CourierNew12, KnownColor.Black );
			FormatRow( "n02", 2 , 0, 3, 3, 0, Fonts.CourierNew12, KnownColor.Black );

			// SeparatorBeforeFirstColumn is passed false for "n01", "n02", "p02", "m01", "e03",
			// "k01" and "k02". It is not called for "p00", "p21", "p22", "p01" or "p03".
			SeparatorBeforeFirstColumn( "n01", false );
			SeparatorBeforeFirstColumn( "n02", false );


			// Margins and the Orientacja flag are set once after the "n01" and "n02" row setup and
			// before the rest of the row calls.
			MarginesInit( 3, 5, 5, 2 );
			Orientacja( true );

			// Kopia is called with 2.
			Kopia( 2 );

			SeparatorBeforeFirstColumn( "p02", false );
			SeparatorBeforeFirstColumn( "m01", false );
			SeparatorBeforeFirstColumn( "e03", false );
			SeparatorBeforeFirstColumn( "k01", false );
			SeparatorBeforeFirstColumn( "k02", false );
			// The FormatRow calls for "p21" and "p22" come after all their Rtf entries are
			// registered.
			FormatRow( "p21", 2 , 0, 3, 3, 0, Fonts.CourierNew12, KnownColor.Black );
			FormatRow( "p22", 1 , 0, 3, 0, 3, Fonts.CourierNew12, KnownColor.Black );
			FormatRow( "p01", 1 , 0, 3, 3, 3, Fonts.CourierNew12, KnownColor.Black );
			FormatRow( "p02", 1 , 0, 3, 3, 3, Fonts.CourierNew12, KnownColor.Black );
			FormatRow( "p03", 1 , 0, 3, 3, 3, Fonts.CourierNew12, KnownColor.Black );
			// "p21" gets a top border and "p22" a bottom border with matching arguments (0, 14, 2,
			// 3).
			TopBorder( "p21", 0, 14, 2, 3, KnownColor.Black );
			BottomBorder( "p22", 0, 14, 2, 3, 0, KnownColor.Black );
			// "p01" gets both a top and a bottom border. Its third argument is 0 on top and 1 on
			// the bottom, and the bottom call ends with 15 where the other BottomBorder calls pass
			// 0.
			TopBorder( "p01", 0, 14, 0, 3, KnownColor.Black );
			BottomBorder( "p01", 0, 14, 1, 3, 15, KnownColor.Black );
			// "p02" is the only key whose border calls start at 5. Its top call uses 14 and its
			// bottom call uses 10 as the second argument.
			TopBorder( "p02", 5, 14, 0, 3, KnownColor.Black );
			BottomBorder( "p02", 5, 10, 2, 3, 0, KnownColor.Black );
			// "p03" gets only a bottom border, with the same arguments as "p22".
			BottomBorder( "p03", 0, 14, 2, 3, 0, KnownColor.Black );
		}
	}
}
