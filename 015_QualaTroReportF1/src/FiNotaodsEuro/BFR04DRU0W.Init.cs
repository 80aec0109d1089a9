/*
 * Defines the print layout of one report as column definitions grouped under short row keys
 * ("p00", "p21", "p01", "m01", "k02", and so on). Init registers each column with an Rtf call
 * giving the row key, a format or width string, a font, an alignment, a flag and three colours, in
 * the left-to-right order of the columns. It then applies row-level formatting and separator
 * settings, page settings and borders to those keys through base-class calls. All column
 * definitions are registered before any row-level call refers to their keys, and every call only
 * configures the report, without reading data.
 */
using QualaTro.Algor;
using System.Drawing;
namespace QualaTro.Report.F1.FiNotaodsEuro
{
	public partial class BFR04DRU0W : ReportBase
	{
		/// <summary>
		/// Every Rtf call here passes the same three colours (black, black, white), so rows differ
		/// only in format string, font, alignment and the flag. Changing a column's position means
		/// moving its call, because position follows call order within a key.
		/// </summary>
		public override void Init()
		{
			// Row "p00" has 14 columns whose width prefixes are 4, 19, 9, 9, 10, 6, 12, 10, 12, 9,
			// 3, 9, 2 and 7, summing to 121. In "p00" only the first column and the third have the
			// flag false, and alignment is mixed: right, left, then left up to the sixth column,
			// which switches to right.
			this.Rtf("p00","4X",Fonts.Arial9,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p00","19X",Fonts.Arial9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p00","9X",Fonts.Arial9,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p00","9X",Fonts.Arial9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p00","10X",Fonts.Arial9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p00","6X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p00","12X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p00","10X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p00","12X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p00","9X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p00","3X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p00","9X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p00","2X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p00","7X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			// Row "p21" repeats the 14 widths of "p00" exactly, so its cells line up with them,
			// but every column is right-aligned with the flag true. A width changed in one of
			// "p00", "p21" or "p22" has to be changed in the other two to keep the columns
			// aligned.
			this.Rtf("p21","4X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p21","19X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p21","9X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p21","9X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p21","10X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p21","6X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p21","12X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p21","10X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p21","12X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p21","9X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p21","3X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p21","9X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p21","2X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p21","7X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			// Row "p22" is identical to "p21" column by column. The two keys differ only in their
			// FormatRow arguments and in "p21" getting a top border while "p22" gets a bottom
			// border.
			this.Rtf("p22","4X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p22","19X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p22","9X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p22","9X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p22","10X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p22","6X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p22","12X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p22","10X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p22","12X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p22","9X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p22","3X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p22","9X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p22","2X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p22","7X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			// Row "p01" keeps the 4 and 19 leading widths of the header rows but replaces the rest
			// with typed formats: three dates, an eight-digit number, four amounts, a 3-wide text,
			// another date, then 2 and 7 wide texts, 14 columns in all.
			this.Rtf("p01","4X",Fonts.Arial9,Alignment.Centre,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p01","19X",Fonts.Arial9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			// The first two date columns have the flag false and the third true, the same pattern
			// as in "p03" except that there all three are false.
			this.Rtf("p01","Ayyyy.MM.dd",Fonts.Arial9,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p01","Ayyyy.MM.dd",Fonts.Arial9,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p01","Ayyyy.MM.dd",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p01","########",Fonts.Arial9,Alignment.Centre,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			// Each amount format has three semicolon-separated sections, for positive, negative
			// and zero values. The zero section is a single space, so a zero amount prints as a
			// blank cell rather than 0.00, and the spaces between digit groups separate thousands.
			this.Rtf("p01","{### ### ### ##0.00;-## ### ### ##0.00; }",Fonts.Arial9,Alignment.Centre,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p01","{### ### ### ##0.00;-## ### ### ##0.00; }",Fonts.Arial9,Alignment.Centre,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p01","{### ### ### ##0.00;-## ### ### ##0.00; }",Fonts.Arial9,Alignment.Centre,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p01","{### ### ### ##0.00;-## ### ### ##0.00; }",Fonts.Arial9,Alignment.Centre,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p01","3X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p01","Ayyyy.MM.dd",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p01","2X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p01","7X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			// Row "p02" has 10 columns: five right- or centre-aligned text cells of widths 4, 19,
			// 10, 10 and 11, summing to 54, followed by a seven-digit number and four amounts in
			// Tahoma9Bold. Only the fifth text cell has the flag true.
			this.Rtf("p02","4X",Fonts.Arial9,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p02","19X",Fonts.Arial9,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p02","10X",Fonts.Arial9,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p02","10X",Fonts.Arial9,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p02","11X",Fonts.Arial9,Alignment.Centre,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p02","#######",Fonts.Tahoma9Bold,Alignment.Centre,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			// This first "p02" amount format has one more leading digit placeholder in its
			// negative section than the other amount formats used in this method.
			this.Rtf("p02","{### ### ### ##0.00;-### ### ### ##0.00; }",Fonts.Tahoma9Bold,Alignment.Centre,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p02","{### ### ### ##0.00;-## ### ### ##0.00; }",Fonts.Tahoma9Bold,Alignment.Centre,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p02","{### ### ### ##0.00;-## ### ### ##0.00; }",Fonts.Tahoma9Bold,Alignment.Centre,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p02","{### ### ### ##0.00;-## ### ### ##0.00; }",Fonts.Tahoma9Bold,Alignment.Centre,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			// Row "p03" has the same 10 format strings as the first ten columns of "p01". In "p03"
			// the flag is false for every column except the four amounts, which are true.
			this.Rtf("p03","4X",Fonts.Arial9,Alignment.Centre,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p03","19X",Fonts.Arial9,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p03","Ayyyy.MM.dd",Fonts.Arial9,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p03","Ayyyy.MM.dd",Fonts.Arial9,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p03","Ayyyy.MM.dd",Fonts.Arial9,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p03","########",Fonts.Arial9,Alignment.Centre,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p03","{### ### ### ##0.00;-## ### ### ##0.00; }",Fonts.Arial9,Alignment.Centre,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p03","{### ### ### ##0.00;-## ### ### ##0.00; }",Fonts.Arial9,Alignment.Centre,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p03","{### ### ### ##0.00;-## ### ### ##0.00; }",Fonts.Arial9,Alignment.Centre,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p03","{### ### ### ##0.00;-## ### ### ##0.00; }",Fonts.Arial9,Alignment.Centre,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			// Row "m01" is a single 90-wide right-aligned column in Verdana8_5.
			this.Rtf("m01","90X",Fonts.Verdana8_5,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			// Row "e03" takes widths 3 and 22, then a 69 entry marked with the Y suffix instead of
			// X, set in Arial11Bold.
			this.Rtf("e03","3X",Fonts.Arial9,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("e03","22X",Fonts.Arial9,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("e03","69Y",Fonts.Arial11Bold,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			// Rows "k01" and "k02" both end in a 53Y column set in Verdana9Bold. "k01" is bold
			// throughout with leading widths 10 and 9, while "k02" uses regular Verdana9 for its 3
			// and 22 leading columns.
			this.Rtf("k01","10X",Fonts.Verdana9Bold,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("k01","9X",Fonts.Verdana9Bold,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("k01","53Y",Fonts.Verdana9Bold,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("k02","3X",Fonts.Verdana9,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("k02","22X",Fonts.Verdana9,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("k02","53Y",Fonts.Verdana9Bold,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			// Rows "n01" and "n02" are each one 53-wide left-aligned column and differ only in
			// being regular or bold Verdana9.
			this.Rtf("n01","53X",Fonts.Verdana9,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("n02","53X",Fonts.Verdana9Bold,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			// "n01" and "n02" get the same FormatRow arguments that "p21" receives further down.
			base.FormatRow("n01",2,0,3,3,0,Fonts.CourierNew12,KnownColor.Black);
			base.FormatRow("n02",2,0,3,3,0,Fonts.CourierNew12,KnownColor.Black);
			base.SeparatorBeforeFirstColumn("n01",false);
			base.SeparatorBeforeFirstColumn("n02",false);
			// These page-level calls take no row key, so they apply to the report as a whole
			// rather than to any one row.
			base.MarginesInit(1,1,1,1);
			base.Orientacja(true);
			base.Kopia(2);
			base.Skala(100,100);
			// Separator-before-first-column is set false for "p02", "m01", "e03", "k01", "k02",
			// "n01" and "n02"; "p00", "p21", "p22", "p01" and "p03" are left without this call.
			base.SeparatorBeforeFirstColumn("p02",false);
			base.SeparatorBeforeFirstColumn("m01",false);
			base.SeparatorBeforeFirstColumn("e03",false);
			base.SeparatorBeforeFirstColumn("k01",false);
			base.SeparatorBeforeFirstColumn("k02",false);
			base.FormatRow("p21",2,0,3,3,0,Fonts.CourierNew12,KnownColor.Black);
			// "p22" swaps the last two FormatRow values of "p21" (0, 3 instead of 3, 0) and starts
			// with 1 rather than 2, the same leading value used for "p01" to "p03".
			base.FormatRow("p22",1,0,3,0,3,Fonts.CourierNew12,KnownColor.Black);
			base.FormatRow("p01",1,0,3,3,3,Fonts.CourierNew12,KnownColor.Black);
			base.FormatRow("p02",1,0,3,3,3,Fonts.CourierNew12,KnownColor.Black);
			base.FormatRow("p03",1,0,3,3,3,Fonts.CourierNew12,KnownColor.Black);
			// "p21" receives only a top border and "p22" only a bottom border, both with the same
			// 0 and 14 leading arguments and 2, 3 after them.
			base.TopBorder("p21",0,14,2,3,KnownColor.Black);
			base.BottomBorder("p22",0,14,2,3,0,KnownColor.Black);
			// "p01" is the only key that gets both a top and a bottom border, and its bottom
			// border carries 15 in the position where the other bottom borders pass 0.
			base.TopBorder("p01",0,14,0,3,KnownColor.Black);
			base.BottomBorder("p01",0,14,1,3,15,KnownColor.Black);
			// The "p02" borders start at 5 instead of 0, matching the fact that its first five
			// columns are text cells and the numeric cells begin at the sixth. Its bottom border
			// ends at 10, while its top border ends at 14.
			base.TopBorder("p02",5,14,0,3,KnownColor.Black);
			base.BottomBorder("p02",5,10,2,3,0,KnownColor.Black);
			// "p03" gets only a bottom border, with the same arguments as the "p22" bottom border.
			base.BottomBorder("p03",0,14,2,3,0,KnownColor.Black);
		}
	}
}
