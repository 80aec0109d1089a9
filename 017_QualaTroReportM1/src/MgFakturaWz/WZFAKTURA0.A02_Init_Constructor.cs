/*
 * Defines a report layout derived from ReportBase. Init first uses Rtf to register, under short
 * row keys, column entries that each carry a format string, a font, an alignment, a flag and three
 * colors. It then sets margins and applies row formatting, first-column separators and borders to
 * those same keys. Header keys v01 to q06 get between one and four entries each, while the p-keyed
 * rows and their capital-letter counterparts P00 and P03 get eight entries each. A02 separately
 * sets the tp field, and the constructor adds nothing to the base constructor.
 */
using System.Drawing;
using QualaTro.Algor;
namespace QualaTro.Report.M1.MgFakturaWz
{
	public partial class WZFAKTURA0: ReportBase
		{
			/// <summary>
			/// Only assigns tp from a Tabl call with six arguments. Neither Init nor the
			/// constructor calls A02, so tp is not set by building the layout alone.
			/// </summary>
			public void A02()
				{
					tp = Tabl(-1,-1,-1,1,-1,2);
				}

			/// <summary>
			/// Works in two passes over the same row keys: first the Rtf calls attach entries to
			/// each key, then the layout calls style those keys as rows. Lower- and upper-case keys
			/// such as p00 and P00 are separate literals, and each is given its own full set of
			/// entries.
			/// </summary>
			public override void Init()
				{
					// First Section
					Rtf("v01","21X"	,Fonts.Verdana9BoldUnderline	,Alignment.Center	,false	,KnownColor.Black	,KnownColor.Black	,KnownColor.White); // A WYDANIE ZEWNĘTRZNE MAGAZYNOWE
					// v02 gets three entries, 15X, 32X and 33X. The middle entry is bold and the
					// last uses the 9-point face.
					Rtf("v02","15X"		,Fonts.Verdana8				,Alignment.Left		,false	,KnownColor.Black	,KnownColor.Black	,KnownColor.White );
					Rtf("v02","32X"		,Fonts.Verdana8Bold			,Alignment.Left		,false	,KnownColor.Black	,KnownColor.Black	,KnownColor.White );
					Rtf("v02","33X"		,Fonts.Verdana9				,Alignment.Left		,false	,KnownColor.Black	,KnownColor.Black	,KnownColor.White );

					// Both identical calls are issued, so q02 receives two matching 46X entries,
					// just as q03 below receives three 31X entries and q04 four 23X entries.
					Rtf("q02","46X"		, Fonts.Verdana8			, Alignment.Center	, false	, KnownColor.Black	, KnownColor.Black	, KnownColor.White);
					Rtf("q02","46X"		, Fonts.Verdana8			, Alignment.Center	, false	, KnownColor.Black	, KnownColor.Black	, KnownColor.White);

					Rtf("q03","31X"		,Fonts.Verdana8		,Alignment.Center	,false	,KnownColor.Black	,KnownColor.Black	,KnownColor.White	);
					Rtf("q03","31X"		,Fonts.Verdana8		,Alignment.Center	,false	,KnownColor.Black	,KnownColor.Black	,KnownColor.White	);
					Rtf("q03","31X"		,Fonts.Verdana8		,Alignment.Center	,false	,KnownColor.Black	,KnownColor.Black	,KnownColor.White	);

					Rtf("q04","23X"		,Fonts.Verdana8		,Alignment.Center	,false	,KnownColor.Black	,KnownColor.Black	,KnownColor.White	);
					Rtf("q04","23X"		,Fonts.Verdana8		,Alignment.Center	,false	,KnownColor.Black	,KnownColor.Black	,KnownColor.White	);
					Rtf("q04","23X"		,Fonts.Verdana8		,Alignment.Center	,false	,KnownColor.Black	,KnownColor.Black	,KnownColor.White	);
					Rtf("q04","23X"		,Fonts.Verdana8		,Alignment.Center	,false	,KnownColor.Black	,KnownColor.Black	,KnownColor.White	);

					// q05 mixes 16X and 23X widths and switches from Left to Center after the
					// second entry. Its 11-point Verdana fonts are the largest used in any Rtf
					// call here.
					Rtf("q05","16X"		, Fonts.Verdana11	, Alignment.Left	, false	, KnownColor.Black	, KnownColor.Black	, KnownColor.White	);
					Rtf("q05","23X"		, Fonts.Verdana11Bold, Alignment.Left	, false	, KnownColor.Black	, KnownColor.Black	, KnownColor.White	);
					Rtf("q05","23X"		, Fonts.Verdana11	, Alignment.Center	, false	, KnownColor.Black	, KnownColor.Black	, KnownColor.White	);
					Rtf("q05","23X"		, Fonts.Verdana11	, Alignment.Center	, false	, KnownColor.Black	, KnownColor.Black	, KnownColor.White	);
					
					// LeftTop alignment on q06's first entry occurs nowhere else in this method.
					// The third entry is right-aligned at the narrower 26X.
					Rtf("q06","30X"		, Fonts.Verdana9	, Alignment.LeftTop	, false	, KnownColor.Black	, KnownColor.Black	, KnownColor.White	);
					Rtf("q06","30X"		, Fonts.Verdana9	, Alignment.Center	, false	, KnownColor.Black	, KnownColor.Black	, KnownColor.White	);
					Rtf("q06","26X"		, Fonts.Verdana9	, Alignment.Right	, false	, KnownColor.Black	, KnownColor.Black	, KnownColor.White	);

					//	Second Section
					// dane lokacyjne wyciągania
					Rtf("p00","2X"		,Fonts.Verdana8			,Alignment.Center	,true	,KnownColor.Red	,KnownColor.Red	,KnownColor.White	);
					// p00 and P00 are the only keys drawn in red in the first two colors. Their
					// widths 2X, 19X, 12X, 33X, 3X, 9X, 10X, 11X match p01 exactly, and neither
					// key receives a FormatRow, separator or border call in this method.
					Rtf("p00","19X"		,Fonts.Verdana8			,Alignment.Center	,true	,KnownColor.Red	,KnownColor.Red	,KnownColor.White	);
					Rtf("p00","12X"		,Fonts.Verdana8			,Alignment.Center	,true	,KnownColor.Red	,KnownColor.Red	,KnownColor.White	);
					Rtf("p00","33X"		,Fonts.Verdana8			,Alignment.Center	,true	,KnownColor.Red	,KnownColor.Red	,KnownColor.White	);
					Rtf("p00","3X"		,Fonts.Verdana8			,Alignment.Center	,true	,KnownColor.Red	,KnownColor.Red	,KnownColor.White	);
					Rtf("p00","9X"		,Fonts.Verdana8			,Alignment.Center	,true	,KnownColor.Red	,KnownColor.Red	,KnownColor.White	);
					Rtf("p00","10X"		,Fonts.Verdana8			,Alignment.Center	,true	,KnownColor.Red	,KnownColor.Red	,KnownColor.White	);
					Rtf("p00","11X"		,Fonts.Verdana8			,Alignment.Center	,true	,KnownColor.Red	,KnownColor.Red	,KnownColor.White	);
					// dane lokacyjne wsadu
					Rtf("P00","2X"		,Fonts.Verdana8			,Alignment.Center	,true	,KnownColor.Red	,KnownColor.Red	,KnownColor.White	);
					Rtf("P00","19X"		,Fonts.Verdana8			,Alignment.Center	,true	,KnownColor.Red	,KnownColor.Red	,KnownColor.White	);
					Rtf("P00","12X"		,Fonts.Verdana8			,Alignment.Center	,true	,KnownColor.Red	,KnownColor.Red	,KnownColor.White	);
					Rtf("P00","33X"		,Fonts.Verdana8			,Alignment.Center	,true	,KnownColor.Red	,KnownColor.Red	,KnownColor.White	);
					Rtf("P00","3X"		,Fonts.Verdana8			,Alignment.Center	,true	,KnownColor.Red	,KnownColor.Red	,KnownColor.White	);
					Rtf("P00","9X"		,Fonts.Verdana8			,Alignment.Center	,true	,KnownColor.Red	,KnownColor.Red	,KnownColor.White	);
					Rtf("P00","10X"		,Fonts.Verdana8			,Alignment.Center	,true	,KnownColor.Red	,KnownColor.Red	,KnownColor.White	);
					Rtf("P00","11X"		,Fonts.Verdana8			,Alignment.Center	,true	,KnownColor.Red	,KnownColor.Red	,KnownColor.White	);

					Rtf("p01","2X"		,Fonts.Verdana8			,Alignment.Center	,true	,KnownColor.Black	,KnownColor.Black	,KnownColor.White	);
					Rtf("p01","19X"		,Fonts.Verdana8			,Alignment.Center	,true	,KnownColor.Black	,KnownColor.Black	,KnownColor.White	);
					Rtf("p01","12X"		,Fonts.Verdana8			,Alignment.Center	,true	,KnownColor.Black	,KnownColor.Black	,KnownColor.White	);
					Rtf("p01","33X"		,Fonts.Verdana8			,Alignment.Center	,true	,KnownColor.Black	,KnownColor.Black	,KnownColor.White	);
					Rtf("p01","3X"		,Fonts.Verdana8			,Alignment.Center	,true	,KnownColor.Black	,KnownColor.Black	,KnownColor.White	);
					Rtf("p01","9X"		,Fonts.Verdana8			,Alignment.Center	,true	,KnownColor.Black	,KnownColor.Black	,KnownColor.White	);
					Rtf("p01","10X"		,Fonts.Verdana8			,Alignment.Center	,true	,KnownColor.Black	,KnownColor.Black	,KnownColor.White	);
					Rtf("p01","11X"		,Fonts.Verdana8			,Alignment.Center	,true	,KnownColor.Black	,KnownColor.Black	,KnownColor.White	);

					// p02 repeats p01's widths except for the fourth entry, which is 31X instead
					// of 33X.
					Rtf("p02","2X"		,Fonts.Verdana8			,Alignment.Center	,true	,KnownColor.Black	,KnownColor.Black	,KnownColor.White	);
					Rtf("p02","19X"		,Fonts.Verdana8			,Alignment.Center	,true	,KnownColor.Black	,KnownColor.Black	,KnownColor.White	);
					Rtf("p02","12X"		,Fonts.Verdana8			,Alignment.Center	,true	,KnownColor.Black	,KnownColor.Black	,KnownColor.White	);
					Rtf("p02","31X"		,Fonts.Verdana8			,Alignment.Center	,true	,KnownColor.Black	,KnownColor.Black	,KnownColor.White	);
					Rtf("p02","3X"		,Fonts.Verdana8			,Alignment.Center	,true	,KnownColor.Black	,KnownColor.Black	,KnownColor.White	);
					Rtf("p02","9X"		,Fonts.Verdana8			,Alignment.Center	,true	,KnownColor.Black	,KnownColor.Black	,KnownColor.White	);
					Rtf("p02","10X"		,Fonts.Verdana8			,Alignment.Center	,true	,KnownColor.Black	,KnownColor.Black	,KnownColor.White	);
					Rtf("p02","11X"		,Fonts.Verdana8			,Alignment.Center	,true	,KnownColor.Black	,KnownColor.Black	,KnownColor.White	);

					// p03 differs from the text rows before it. Two entries use Y widths (19Y,
					// 34Y) and left alignment, and the last three carry numeric formats and are
					// right-aligned.
					Rtf("p03","2X"		,Fonts.Verdana8			,Alignment.Left		,true	,KnownColor.Black	,KnownColor.Black	,KnownColor.White	);
					Rtf("p03","19Y"		,Fonts.Verdana8			,Alignment.Left		,true	,KnownColor.Black	,KnownColor.Black	,KnownColor.White	);
					Rtf("p03","12X"		,Fonts.Verdana8			,Alignment.Left		,true	,KnownColor.Black	,KnownColor.Black	,KnownColor.White	);
					Rtf("p03","34Y"		,Fonts.Verdana8			,Alignment.Left		,true	,KnownColor.Black	,KnownColor.Black	,KnownColor.White	);
					Rtf("p03","3X"		,Fonts.Verdana8			,Alignment.Left		,true	,KnownColor.Black	,KnownColor.Black	,KnownColor.White	);
					// Read with .NET custom numeric rules, the 0 placeholders force at least one
					// integer digit and four decimals, with an optional fifth decimal. For
					// example, 2.5 shows as 2.5000 and 1.23456 as 1.23456.
					Rtf("p03","###########0.0000#",Fonts.Verdana8,Alignment.Right	,true	,KnownColor.Black	,KnownColor.Black	,KnownColor.White	);
					Rtf("p03","#########"		,Fonts.Verdana8 ,Alignment.Right	,true	,KnownColor.Black	,KnownColor.Black	,KnownColor.White	);
					// The braces hold three semicolon-separated sections, in the .NET order of
					// positive, negative and zero. Under .NET rules the lone # of the zero section
					// renders zero as nothing. This entry switches to Arial8.
					Rtf("p03","{##### ### ##0.00;-##### ### ##0.00;#}"	,Fonts.Arial8 ,Alignment.Right	,true	,KnownColor.Black	,KnownColor.Black	,KnownColor.White	);

					// P03 copies p03's entries line for line. The two keys differ only in their
					// later FormatRow call, where P03 passes 0 as the second argument instead of
					// 1.
					Rtf("P03","2X"		,Fonts.Verdana8			,Alignment.Left		,true	,KnownColor.Black	,KnownColor.Black	,KnownColor.White	);
					Rtf("P03","19Y"		,Fonts.Verdana8			,Alignment.Left		,true	,KnownColor.Black	,KnownColor.Black	,KnownColor.White	);
					Rtf("P03","12X"		,Fonts.Verdana8			,Alignment.Left		,true	,KnownColor.Black	,KnownColor.Black	,KnownColor.White	);
					Rtf("P03","34Y"		,Fonts.Verdana8			,Alignment.Left		,true	,KnownColor.Black	,KnownColor.Black	,KnownColor.White	);
					Rtf("P03","3X"		,Fonts.Verdana8			,Alignment.Left		,true	,KnownColor.Black	,KnownColor.Black	,KnownColor.White	);
					Rtf("P03","###########0.0000#",Fonts.Verdana8,Alignment.Right	,true	,KnownColor.Black	,KnownColor.Black	,KnownColor.White	);
					Rtf("P03","#########"		,Fonts.Verdana8 ,Alignment.Right	,true	,KnownColor.Black	,KnownColor.Black	,KnownColor.White	);
					Rtf("P03","{##### ### ##0.00;-##### ### ##0.00;#}"	,Fonts.Arial8 ,Alignment.Right	,true	,KnownColor.Black	,KnownColor.Black	,KnownColor.White	);

					// p04 passes false for the flag that p00 through P03 set to true, and it turns
					// bold from the fourth entry on. Its third entry is the only Justify alignment
					// in this method. Its leading widths 2X, 18X, 11X and 31X are narrower than
					// p03's.
					Rtf("p04","2X"		,Fonts.Verdana8 ,Alignment.Left	,false	,KnownColor.Black	,KnownColor.Black	,KnownColor.White	);
					Rtf("p04","18X"		,Fonts.Verdana8 ,Alignment.Left	,false	,KnownColor.Black	,KnownColor.Black	,KnownColor.White	);
					Rtf("p04","11X"		,Fonts.Verdana8 ,Alignment.Justify	,false	,KnownColor.Black	,KnownColor.Black	,KnownColor.White	);
					Rtf("p04","31X"		,Fonts.Verdana8Bold	,Alignment.Left	,false	,KnownColor.Black	,KnownColor.Black	,KnownColor.White	);
					Rtf("p04","3X"		,Fonts.Verdana8Bold	,Alignment.Left	,false	,KnownColor.Black	,KnownColor.Black	,KnownColor.White	);
					Rtf("p04","###########0.0000#",Fonts.Verdana8Bold,Alignment.Right	,false	,KnownColor.Black	,KnownColor.Black	,KnownColor.White	);
					// In the position where p03 has the ######### format, p04 has a plain 10X
					// entry.
					Rtf("p04","10X"	,Fonts.Verdana8Bold ,Alignment.Right	,false	,KnownColor.Black	,KnownColor.Black	,KnownColor.White	);
					Rtf("p04","{##### ### ##0.00;-###### ### ##0.00;#}"	,Fonts.Arial8Bold ,Alignment.Right	,false	,KnownColor.Black	,KnownColor.Black	,KnownColor.White	);
					MarginesInit(2,0,0,2);	// marginesy 2,0,0,2
					// Every header key from v01 to q06, and later p04, gets
					// SeparatorBeforeFirstColumn with false before its FormatRow. p01, p02, p03
					// and P03 get no such call.
					SeparatorBeforeFirstColumn("v01",false);
					// v01 is the only row whose third FormatRow argument is nonzero (80). Header
					// rows pass 2 as the sixth argument, where the rows from p01 on pass 0.
					FormatRow("v01",1,0,80,0,2,Fonts.CourierNew12	,KnownColor.Black	);	//NAGŁÓWEK

					SeparatorBeforeFirstColumn("v02",false);
					FormatRow("v02",1,0,0,0,2,Fonts.CourierNew12		,KnownColor.Black	);	//NAGŁÓWEK 1

					SeparatorBeforeFirstColumn("q02",false);
					FormatRow("q02",1,0,0,0,2,Fonts.CourierNew12		,KnownColor.Black	);	//NAGŁÓWEK 2

					SeparatorBeforeFirstColumn("q03",false);
					FormatRow("q03",1,0,0,0,2,Fonts.CourierNew12		,KnownColor.Black	);	//NAGŁÓWEK 3

					SeparatorBeforeFirstColumn("q04",false);
					FormatRow("q04",1,0,0,0,2,Fonts.CourierNew12		,KnownColor.Black	);	//NAGŁÓWEK 4

					SeparatorBeforeFirstColumn("q05",false);
					FormatRow("q05",1,0,0,0,2,Fonts.CourierNew12		,KnownColor.Black	);	//NAGŁÓWEK 5

					SeparatorBeforeFirstColumn("q06",false);
					FormatRow("q06",1,0,0,0,2,Fonts.CourierNew12		,KnownColor.Black	);	//NAGŁÓWEK 6

					// p01 is the only row given 2 as the second argument and the only one with a
					// TopBorder. The rows after it use BottomBorder instead.
					FormatRow("p01",2,0,0,0,0,Fonts.CourierNew12		,KnownColor.Black	);
					TopBorder("p01",0,8,1,0	,				KnownColor.Black	);
					// Main Items
					FormatRow("p02",1,0,0,0,0,Fonts.CourierNew12		,KnownColor.Black	);
					// p02, p03 and P03 share the BottomBorder numbers 0, 8, 1, 0, 0.
					BottomBorder("p02",0,8,1,0,0			,KnownColor.Black	);

					FormatRow("p03",1,0,0,0,0,Fonts.CourierNew12		,KnownColor.Black	);
					BottomBorder("p03",0,8,1,0,0			,KnownColor.Black	);

					FormatRow("P03",0,0,0,0,0,Fonts.CourierNew12		,KnownColor.Black	);
					BottomBorder("P03",0,8,1,0,0			,KnownColor.Black	);

					SeparatorBeforeFirstColumn("p04",false);
					FormatRow("p04",1,0,0,0,0,Fonts.CourierNew12		,KnownColor.Black	);
					// p04's border differs from the item rows' in its first, second and fourth
					// numbers (3, 7, 3 instead of 0, 8, 0).
					BottomBorder("p04",3,7,1,3,0			,KnownColor.Black	);
				}

			/// <summary>
			/// Calls only ReportBase's parameterless constructor. Neither Init nor A02 is invoked
			/// here.
			/// </summary>
			public WZFAKTURA0() : base()
				{
				}
		}
}
