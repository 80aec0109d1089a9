/*
 * Registers the layout of a printed report: per-column formats for each row key, then page setup,
 * then spacing and borders per row key. Init only calls ReportBase helpers and keeps no state of
 * its own. The row keys are the one link between the Rtf calls and the later FormatRow, TopBorder
 * and BottomBorder calls. Each key gets several consecutive Rtf calls, three for every x key and
 * fourteen for every p key, and only the order of those calls tells them apart.
 */
using System.Drawing;
using QualaTro.Algor;
namespace QualaTro.Report.M1.SprzetTransport2
{
	public partial class SITLIMITY2 : ReportBase
	{
		/// <summary>
		/// Every call here passes literal values, so the layout is the same on each run. If a row
		/// key is renamed in one place but not in the others, the Rtf formats and the FormatRow or
		/// border settings end up under different keys.
		/// </summary>
		public override void Init()
		{
			// Formaty poszczególnych pól
			Rtf("x00","37X",Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// Every x key gets the same three formats (37X, 5X and 43X) in Arial9 with the same
			// colours. The keys differ only in alignment per column: x00 is all centre, x01 all
			// left, x02 right/left/centre, x03 right/left/right and x04 right/centre/centre. x04
			// also passes false for the boolean argument where x00 to x03 pass true.
			Rtf("x00","5X",Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("x00","43X",Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("x01","37X",Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("x01","5X",Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("x01","43X",Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("x02","37X",Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("x02","5X",Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("x02","43X",Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("x03","37X",Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("x03","5X",Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("x03","43X",Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("x04","37X",Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("x04","5X",Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("x04","43X",Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p00 matches p21 except that its sixth to eighth columns (17X, 7X and 7X) use Arial8
			// instead of Arial9, and its tenth column is 5X rather than 6X. Like x00, p00 is never
			// passed to FormatRow, TopBorder or BottomBorder below.
			Rtf("p00","7X",Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00","8X",Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00","4X",Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00","5X",Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00","5X",Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00","17X",Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00","7X",Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00","7X",Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00","6X",Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00","5X",Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00","7X",Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00","7X",Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00","6X",Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00","2X",Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p21 and p22 register identical format lists, so a change meant for both must be made
			// in both groups.
			Rtf("p21","7X",Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21","8X",Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21","4X",Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21","5X",Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21","5X",Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21","17X",Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21","7X",Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21","7X",Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21","6X",Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21","6X",Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21","7X",Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21","7X",Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21","6X",Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21","2X",Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22","7X",Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22","8X",Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22","4X",Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22","5X",Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22","5X",Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22","17X",Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22","7X",Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22","7X",Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22","6X",Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22","6X",Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22","7X",Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22","7X",Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22","6X",Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22","2X",Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p01 holds the date and number versions of the columns. The yyyy-MM-dd part of the
			// second column's format is a year-month-day date pattern. The seventh and eighth
			// columns use the fixed-digit pattern 99999999, right aligned in Arial8.
			Rtf("p01","7X",Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01","Ayyyy-MM-dd",Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01","4X",Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01","5X",Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01","5X",Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01","17X",Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01","99999999",Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01","99999999",Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// The braced strings have three semicolon-separated sections, matching the
			// positive;negative;zero layout of .NET custom numeric formats. If they are applied
			// that way, zero prints as a single space and so shows blank. The tenth column (next
			// line) has only one section, so its zero would print as 0.00.
			Rtf("p01","{### ### ##0;-## ### ##0; }",Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01","### ### ##0.00",Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01","{### ### ##0.00;-## ### ##0.00; }",Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01","{### ### ##0.00;-## ### ### ##0.00; }",Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01","{### ### ##0.00;-######0.00; }",Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01","2X",Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p02 follows p01's column layout with two changes: its second column is 8X instead of
			// the date format, and its tenth is 6X instead of a number format. It also passes
			// false for the boolean argument in its second to seventh columns.
			Rtf("p02","7X",Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02","8X",Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02","4X",Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02","5X",Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02","5X",Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02","17X",Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02","99999999",Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02","99999999",Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02","{### ### ##0;-## ### ##0; }",Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02","6X",Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02","{### ### ##0.00;-## ### ##0.00; }",Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02","{### ### ##0.00;-## ### ### ##0.00; }",Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02","{### ### ##0.00;-######0.00; }",Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// Every p key ends with a left-aligned 2X column, including p01 and p02, whose number
			// columns are right aligned.
			Rtf("p02","2X",Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// Poczatkowe ustawienia marginesow i formatu
			MarginesInit(1,5,5,2);
			Orientacja(false);
			Skala(100,95);
			// Only x04 receives this call, with false; the other row keys keep whatever ReportBase
			// applies when it is not called.
			SeparatorBeforeFirstColumn("x04",false);
			// All FormatRow calls pass CourierNew12 and Black. Every x row carries 5 in the third
			// numeric slot, while every p row carries 0 there. x02 and x03 get identical settings.
			FormatRow("x01",4,0,5,4,2,Fonts.CourierNew12,KnownColor.Black);
			// The 0 and 3 here match the three formats registered for every x key, just as 0 and
			// 14 in the p border calls match the fourteen formats of every p key. If columns are
			// added or removed, check these arguments together with the Rtf lists.
			TopBorder("x01",0,3,1,4,KnownColor.Black);
			BottomBorder("x01",0,3,1,2,0,KnownColor.Black);
			FormatRow("x02",0,0,5,0,0,Fonts.CourierNew12,KnownColor.Black);
			FormatRow("x03",0,0,5,0,0,Fonts.CourierNew12,KnownColor.Black);
			FormatRow("x04",1,0,5,0,2,Fonts.CourierNew12,KnownColor.Black);
			BottomBorder("x04",0,3,1,2,0,KnownColor.Black);
			// Among the p keys, only p02 has a nonzero fourth argument (2), and p02 also has the
			// largest first argument (4). p21 uses 2 there, and p22 and p01 use 1.
			FormatRow("p21",2,0,0,0,2,Fonts.CourierNew12,KnownColor.Black);
			FormatRow("p22",1,0,0,0,2,Fonts.CourierNew12,KnownColor.Black);
			FormatRow("p01",1,0,0,0,2,Fonts.CourierNew12,KnownColor.Black);
			FormatRow("p02",4,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);
			// Each of p21, p22, p01 and p02 gets a matching top and bottom border pair. p02's pair
			// passes 2 in the third slot where the others pass 0.
			TopBorder("p21",0,14,0,2,KnownColor.Black);
			BottomBorder("p21",0,14,0,2,0,KnownColor.Black);
			TopBorder("p22",0,14,0,2,KnownColor.Black);
			BottomBorder("p22",0,14,0,2,0,KnownColor.Black);
			TopBorder("p01",0,14,0,2,KnownColor.Black);
			// p01 is the only row whose bottom border passes 15 in the fifth numeric slot; every
			// other BottomBorder call, for x and p keys alike, passes 0 there.
			BottomBorder("p01",0,14,0,2,15,KnownColor.Black);
			TopBorder("p02",0,14,2,2,KnownColor.Black);
			BottomBorder("p02",0,14,2,2,0,KnownColor.Black);
		}
	}
}
