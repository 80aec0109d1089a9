/*
 * Lays out the cells of the report inside the Init override of ReportBase. Rtf calls come first,
 * grouped by their first argument: eight for e01, four for e02 and seven for each key from r00 to
 * r05. Each call passes a pattern string, a font, an alignment, a flag and three KnownColor
 * values, and every one of the three colours is the same in every call. Margins are set next.
 * Row-level calls then follow, and each uses only keys that the Rtf calls above already
 * introduced.
 */
using QualaTro.Algor;
using System.Drawing;

namespace QualaTro.Report.H1.HrBzMc
{
	public partial class BZMCG : ReportBase
	{
		/// <summary>
		/// Overrides the ReportBase hook. It only configures layout, with no input and no return
		/// value, so the only ordering visible here is the sequence of calls in its own body.
		/// </summary>
		public override void Init()
		{
			// Within e01 the entries alternate in pairs: an Arial10 centred entry
			// (Alignment.Midle) comes before an Arial12Bold left-aligned entry. Keep the pairs
			// intact when inserting or removing an entry, or the alternation shifts.
			Rtf("e01", "14X", Fonts.Arial10, Alignment.Midle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("e01", "28X", Fonts.Arial12Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("e01", "9X", Fonts.Arial10, Alignment.Midle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("e01", "2X", Fonts.Arial12Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("e01", "19X", Fonts.Arial10, Alignment.Midle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("e01", "10X", Fonts.Arial12Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("e01", "8X", Fonts.Arial10, Alignment.Midle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("e01", "9X", Fonts.Arial12Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// The e02 entries are the only ones that are right-aligned and the only ones that pass
			// false as the flag argument. Every other Rtf call in this method passes true.
			Rtf("e02", "22X", Fonts.Arial10, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("e02", "25X", Fonts.Arial10, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("e02", "27X", Fonts.Arial10, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("e02", "25X", Fonts.Arial10, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// r00 has the same seven-entry shape as r01 to r05 and uses only text patterns ending
			// in X. Unlike those keys, it gets no FormatRow or border call further down.
			Rtf("r00", "21X", Fonts.Arial11, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("r00", "5X", Fonts.Arial11, Alignment.Midle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("r00", "6X", Fonts.Arial11, Alignment.Midle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("r00", "23X", Fonts.Arial11, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("r00", "5X", Fonts.Arial11, Alignment.Midle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("r00", "22X", Fonts.Arial11, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("r00", "6X", Fonts.Arial11, Alignment.Midle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("r01", "21X", Fonts.Arial11, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// r01 and r02 are the only keys whose second entry is "###.##" rather than a pattern
			// ending in X. A value laid out in this position therefore follows a different pattern
			// than in r00, r03, r04 and r05.
			Rtf("r01", "###.##", Fonts.Arial11, Alignment.Midle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// Alignment.EndOfLine appears only in r01, r03, r04 and r05. Here it sits on the third
			// entry, beside the centred entries used elsewhere in the same row.
			Rtf("r01", "7X", Fonts.Arial11, Alignment.EndOfLine, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("r01", "23X", Fonts.Arial11, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("r01", "5X", Fonts.Arial11, Alignment.Midle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("r01", "22X", Fonts.Arial11, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("r01", "6X", Fonts.Arial11, Alignment.Midle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("r02", "21X", Fonts.Arial11, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("r02", "###.##", Fonts.Arial11, Alignment.Midle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// r02 is the only key whose entries beyond the first column are all patterns made of #
			// and digits. The last entry, "##0.###", differs from the others by carrying a 0 and
			// three decimal places.
			Rtf("r02", "####.##", Fonts.Arial11, Alignment.Midle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("r02", "23X", Fonts.Arial11, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("r02", "####.##", Fonts.Arial11, Alignment.Midle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("r02", "22X", Fonts.Arial11, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("r02", "##0.###", Fonts.Arial11, Alignment.Midle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("r03", "21X", Fonts.Arial11, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("r03", "5X", Fonts.Arial11, Alignment.Midle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("r03", "7X", Fonts.Arial11, Alignment.EndOfLine, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("r03", "23X", Fonts.Arial11, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("r03", "6X", Fonts.Arial11, Alignment.EndOfLine, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("r03", "22X", Fonts.Arial11, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("r03", "6X", Fonts.Arial11, Alignment.Midle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("r04", "21X", Fonts.Arial11, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("r04", "5X", Fonts.Arial11, Alignment.Midle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("r04", "7X", Fonts.Arial11, Alignment.EndOfLine, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("r04", "23X", Fonts.Arial11, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("r04", "5X", Fonts.Arial11, Alignment.Midle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("r04", "22X", Fonts.Arial11, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("r04", "7X", Fonts.Arial11, Alignment.EndOfLine, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// r05 has the most EndOfLine entries of any key, three in all: its third, fifth and
			// seventh.
			Rtf("r05", "21X", Fonts.Arial11, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("r05", "5X", Fonts.Arial11, Alignment.Midle, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("r05", "7X", Fonts.Arial11, Alignment.EndOfLine, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("r05", "23X", Fonts.Arial11, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("r05", "6X", Fonts.Arial11, Alignment.EndOfLine, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("r05", "22X", Fonts.Arial11, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("r05", "7X", Fonts.Arial11, Alignment.EndOfLine, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// Called once, after every cell has been defined.
			MarginesInit(3, 5, 5, 2);
			// Passes false for the two e keys only. None of the r keys gets a
			// SeparatorBeforeFirstColumn call.
			SeparatorBeforeFirstColumn("e01", false);
			SeparatorBeforeFirstColumn("e02", false);

			// r01 is the only row whose FormatRow call passes 4 as the second argument; r02 to r05
			// pass 1. The other arguments, including the Courier New 12 font, are identical for
			// all five rows.
			FormatRow("r01", 4, 0, 1, 1, 0, Fonts.CourierNew12, KnownColor.Black);
			// r01 is the only row given a TopBorder as well as a BottomBorder. Its 0 and 7 range
			// arguments match the ones in the BottomBorder calls, which sit beside the seven
			// entries r01 defines above.
			TopBorder("r01", 0, 7, 1, 1, KnownColor.Black);
			BottomBorder("r01", 0, 7, 1, 1, 15, KnownColor.Black);

			// r02 to r05 each get the same pair of calls, with only the key changing. A new row of
			// this kind would need its own FormatRow and BottomBorder lines here.
			FormatRow("r02", 1, 0, 1, 1, 0, Fonts.CourierNew12, KnownColor.Black);
			BottomBorder("r02", 0, 7, 1, 1, 15, KnownColor.Black);		

			FormatRow("r03", 1, 0, 1, 1, 0, Fonts.CourierNew12, KnownColor.Black);
			BottomBorder("r03", 0, 7, 1, 1, 15, KnownColor.Black);


			FormatRow("r04", 1, 0, 1, 1, 0, Fonts.CourierNew12, KnownColor.Black);
			BottomBorder("r04", 0, 7, 1, 1, 15, KnownColor.Black);

			FormatRow("r05", 1, 0, 1, 1, 0, Fonts.CourierNew12, KnownColor.Black);
			BottomBorder("r05", 0, 7, 1, 1, 15, KnownColor.Black);

		}
	}
}
