/*
 * Sets up the layout of one report. Init registers, under short string keys, a list of column
 * entries for each row kind, each entry with a format code, a font and an alignment. It then
 * adjusts spacing, separators and borders for some of those keys. The same key literals tie the
 * Rtf definitions to the later SeparatorBeforeFirstColumn, FormatRow, TopBorder and BottomBorder
 * calls, so a key renamed in one place but not the others breaks that link. All Rtf calls for one
 * key are grouped together.
 */
using QualaTro.Report;
using QualaTro.Algor;
using System.Drawing;

namespace	QualaTro.Report.B1.Budzet3 {
	public	partial class	BDR01BSDRU1 : ReportBase {
		/// <summary>
		/// Works in two phases: every Rtf definition comes first, then Skala, then the per-key
		/// formatting calls. x00 and p00 get none of the later calls, so only their Rtf entries
		/// shape them here.
		/// </summary>
		public override	void	Init() {
			// The x00–x04 rows all use CourierNew10 with the same three KnownColor arguments. They
			// differ only in each entry's alignment and in the boolean flag, which is true for x00
			// through x03 and false for x04.
			Rtf("x00","37X",Fonts.CourierNew10,Alignment.RIGHT,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x00","5X",Fonts.CourierNew10,Alignment.RIGHT,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x00","43X",Fonts.CourierNew10,Alignment.RIGHT,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);

			// x01 repeats the codes of x00 ("37X", "5X", "43X") but left-aligns every entry.
			Rtf("x01","37X",Fonts.CourierNew10,Alignment.LEFT,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x01","5X",Fonts.CourierNew10,Alignment.LEFT,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x01","43X",Fonts.CourierNew10,Alignment.LEFT,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);

			// From x02 on, the third entry changes from "43X" to "39Z". x02 and x03 differ only in
			// that third entry's alignment: right for x02, center for x03.
			Rtf("x02","37X",Fonts.CourierNew10,Alignment.CENTER,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x02","5X",Fonts.CourierNew10,Alignment.LEFT,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x02","39Z",Fonts.CourierNew10,Alignment.RIGHT,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);

			Rtf("x03","37X",Fonts.CourierNew10,Alignment.CENTER,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x03","5X",Fonts.CourierNew10,Alignment.LEFT,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x03","39Z",Fonts.CourierNew10,Alignment.CENTER,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);

			Rtf("x04","37X",Fonts.CourierNew10,Alignment.CENTER,false,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x04","5X",Fonts.CourierNew10,Alignment.RIGHT,false,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x04","39Z",Fonts.CourierNew10,Alignment.RIGHT,false,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);

			// p00 has nine Arial8 entries, all left aligned with the flag set, the same entry
			// count as each of p01 through p07.
			Rtf("p00","5X",Fonts.Arial8,Alignment.LEFT,true);
			Rtf("p00","20X",Fonts.Arial8,Alignment.LEFT,true);		
			Rtf("p00","1X",Fonts.Arial8,Alignment.LEFT,true);		
			Rtf("p00","11X",Fonts.Arial8,Alignment.LEFT,true);		
			Rtf("p00","19X",Fonts.Arial8,Alignment.LEFT,true);		
			Rtf("p00","4X",Fonts.Arial8,Alignment.LEFT,true);		
			Rtf("p00","22X",Fonts.Arial8,Alignment.LEFT,true);		
			Rtf("p00","1X",Fonts.Arial8,Alignment.LEFT,true);		
			Rtf("p00","11X",Fonts.Arial8,Alignment.LEFT,true);		

			// p01 has two matching groups of four entries around a middle "28X" entry. Each group
			// is a Verdana9 code, two Verdana9Bold codes, then a numeric pattern. p03 through p07
			// repeat this shape and vary only the middle entry's font and the numeric patterns.
			Rtf("p01","4X",Fonts.Verdana9,Alignment.RIGHT);
			Rtf("p01","18X",Fonts.Verdana9Bold,Alignment.RIGHT);		
			Rtf("p01","1X",Fonts.Verdana9Bold,Alignment.LEFT);		
			// The numeric pattern has three semicolon-separated sections in the .NET custom
			// numeric format layout: positive, negative, zero. The variants in this method differ
			// only in the zero section, which is either empty or a single space.
			Rtf("p01","{###### ### ##0.00;-###### ### ##0.00;}",Fonts.Arial9Bold,Alignment.CENTER);		
			Rtf("p01","28X",Fonts.Verdana11Bold,Alignment.LEFT);		
			Rtf("p01","4X",Fonts.Verdana9,Alignment.RIGHT);
			Rtf("p01","18X",Fonts.Verdana9Bold,Alignment.RIGHT);		
			Rtf("p01","1X",Fonts.Verdana9Bold,Alignment.LEFT);		
			Rtf("p01","{###### ### ##0.00;-###### ### ##0.00;}",Fonts.Arial9Bold,Alignment.CENTER);		

			// p02 keeps the nine-entry shape but puts "11X" text codes where the other p rows
			// place the numeric pattern. Its first entry is "5X" rather than "4X". Its second and
			// seventh entries are Verdana11Bold and left aligned instead of Verdana9Bold and right
			// aligned.
			Rtf("p02","5X",Fonts.Verdana9,Alignment.RIGHT);		
			Rtf("p02","18X",Fonts.Verdana11Bold,Alignment.LEFT);		
			Rtf("p02","1X",Fonts.Verdana9Bold,Alignment.LEFT);		
			Rtf("p02","11X",Fonts.Verdana9Bold,Alignment.RIGHT);		
			Rtf("p02","28X",Fonts.Verdana9Bold,Alignment.LEFT);		
			Rtf("p02","4X",Fonts.Verdana9,Alignment.RIGHT);		
			Rtf("p02","18X",Fonts.Verdana11Bold,Alignment.LEFT);		
			Rtf("p02","1X",Fonts.Verdana9Bold,Alignment.LEFT);		
			Rtf("p02","11X",Fonts.Verdana9Bold,Alignment.RIGHT);		

			Rtf("p03","4X",Fonts.Verdana9,Alignment.RIGHT);
			Rtf("p03","18X",Fonts.Verdana9Bold,Alignment.RIGHT);		
			Rtf("p03","1X",Fonts.Verdana9Bold,Alignment.LEFT);		
			Rtf("p03","{###### ### ##0.00;-###### ### ##0.00;}",Fonts.Arial9Bold,Alignment.CENTER);		
			Rtf("p03","28X",Fonts.Verdana10Bold,Alignment.LEFT);		
			Rtf("p03","4X",Fonts.Verdana9,Alignment.RIGHT);
			Rtf("p03","18X",Fonts.Verdana9Bold,Alignment.RIGHT);		
			Rtf("p03","1X",Fonts.Verdana9Bold,Alignment.LEFT);		
			// The zero section is empty on both sides in p01. In p03 it is empty on the left and a
			// space on the right; p04 is the reverse. p05 and p07 use a space on both sides, and
			// p06 uses a space on the left and empty on the right.
			Rtf("p03","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial9Bold,Alignment.CENTER);		

			Rtf("p04","4X",Fonts.Verdana9,Alignment.RIGHT);
			Rtf("p04","18X",Fonts.Verdana9Bold,Alignment.RIGHT);		
			Rtf("p04","1X",Fonts.Verdana9Bold,Alignment.LEFT);		
			Rtf("p04","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial9Bold,Alignment.CENTER);		
			Rtf("p04","28X",Fonts.Verdana10Bold,Alignment.LEFT);		
			Rtf("p04","4X",Fonts.Verdana9,Alignment.RIGHT);
			Rtf("p04","18X",Fonts.Verdana9Bold,Alignment.RIGHT);		
			Rtf("p04","1X",Fonts.Verdana9Bold,Alignment.LEFT);		
			Rtf("p04","{###### ### ##0.00;-###### ### ##0.00;}",Fonts.Arial9Bold,Alignment.CENTER);		

			Rtf("p05","4X",Fonts.Verdana9,Alignment.RIGHT);
			Rtf("p05","18X",Fonts.Verdana9Bold,Alignment.RIGHT);		
			Rtf("p05","1X",Fonts.Verdana9Bold,Alignment.LEFT);		
			Rtf("p05","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial9Bold,Alignment.CENTER);		
			Rtf("p05","28X",Fonts.Verdana11Bold,Alignment.LEFT);		
			Rtf("p05","4X",Fonts.Verdana9,Alignment.RIGHT);
			Rtf("p05","18X",Fonts.Verdana9Bold,Alignment.RIGHT);		
			Rtf("p05","1X",Fonts.Verdana9Bold,Alignment.LEFT);		
			Rtf("p05","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial9Bold,Alignment.CENTER);		

			Rtf("p06","4X",Fonts.Verdana9,Alignment.RIGHT);
			Rtf("p06","18X",Fonts.Verdana9Bold,Alignment.RIGHT);		
			Rtf("p06","1X",Fonts.Verdana9Bold,Alignment.LEFT);		
			Rtf("p06","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial9Bold,Alignment.CENTER);		
			Rtf("p06","28X",Fonts.Verdana11Bold,Alignment.LEFT);		
			Rtf("p06","4X",Fonts.Verdana9,Alignment.RIGHT);
			Rtf("p06","18X",Fonts.Verdana9Bold,Alignment.RIGHT);		
			Rtf("p06","1X",Fonts.Verdana9Bold,Alignment.LEFT);		
			Rtf("p06","{###### ### ##0.00;-###### ### ##0.00;}",Fonts.Arial9Bold,Alignment.CENTER);		

			Rtf("p07","4X",Fonts.Verdana9,Alignment.RIGHT);
			Rtf("p07","18X",Fonts.Verdana9Bold,Alignment.RIGHT);		
			Rtf("p07","1X",Fonts.Verdana9Bold,Alignment.LEFT);		
			Rtf("p07","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial9Bold,Alignment.CENTER);		
			Rtf("p07","28X",Fonts.Verdana11Bold,Alignment.LEFT);		
			Rtf("p07","4X",Fonts.Verdana9,Alignment.RIGHT);
			Rtf("p07","18X",Fonts.Verdana9Bold,Alignment.RIGHT);		
			Rtf("p07","1X",Fonts.Verdana9Bold,Alignment.LEFT);		
			Rtf("p07","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Arial9Bold,Alignment.CENTER);		

			// n00 and n01 each have two entries: a Verdana9 "22X" entry, then a "Y"-suffixed
			// entry. That second entry is left aligned in Verdana10Bold for n00 and right aligned
			// in Verdana9Bold for n01.
			Rtf("n00","22X",Fonts.Verdana9,Alignment.RIGHT);		
			Rtf("n00","52Y",Fonts.Verdana10Bold,Alignment.LEFT);		

			Rtf("n01","22X",Fonts.Verdana9,Alignment.RIGHT);		
			Rtf("n01","51Y",Fonts.Verdana9Bold,Alignment.RIGHT);		

			// N00 and N01 repeat the n00 and n01 definitions exactly. They are separate key
			// literals, so each pair is formatted on its own, and among these four keys only n01
			// gets a FormatRow and borders below.
			Rtf("N00","22X",Fonts.Verdana9,Alignment.RIGHT);		
			Rtf("N00","52Y",Fonts.Verdana10Bold,Alignment.LEFT);		

			Rtf("N01","22X",Fonts.Verdana9,Alignment.RIGHT);		
			Rtf("N01","51Y",Fonts.Verdana9Bold,Alignment.RIGHT);		

			// Skala(1,100) is called once, after all Rtf definitions and before any separator, row
			// or border call.
			Skala(1,100);
				// Poravnaj kolone po X osi
				SeparatorBeforeFirstColumn("x04",false);
					// The x rows are formatted and bordered in DarkSlateGray, the same color given
					// in their Rtf entries. Only x01 and x04 have nonzero first and fifth
					// FormatRow values (4 and 2 for x01, 1 and 2 for x04). Both get a bottom
					// border over range 0–3, and only x01 also gets a top border.
					FormatRow("x01", 4,0,5,4,2,Fonts.CourierNew10,KnownColor.DarkSlateGray);
						TopBorder("x01", 0,3, 1,4,KnownColor.DarkSlateGray);
						BottomBorder("x01", 0,3, 1,2,0,KnownColor.DarkSlateGray);
					FormatRow("x02", 0,0,5,0,0,Fonts.CourierNew10,KnownColor.DarkSlateGray);
					FormatRow("x03", 0,0,5,0,0,Fonts.CourierNew10,KnownColor.DarkSlateGray);
					FormatRow("x04", 1,0,5,0,2,Fonts.CourierNew10,KnownColor.DarkSlateGray);
						BottomBorder("x04", 0,3, 1,2,0,KnownColor.DarkSlateGray);

				// The separator before the first column is turned off for p01 through p07 and all
				// four n/N keys. x00 through x03 and p00 get no such call.
				SeparatorBeforeFirstColumn("p01",false);
				SeparatorBeforeFirstColumn("p02",false);
				SeparatorBeforeFirstColumn("p03",false);
				SeparatorBeforeFirstColumn("p04",false);
				SeparatorBeforeFirstColumn("p05",false);
				SeparatorBeforeFirstColumn("p06",false);
				SeparatorBeforeFirstColumn("p07",false);
				SeparatorBeforeFirstColumn("n00",false);
				SeparatorBeforeFirstColumn("n01",false);
				SeparatorBeforeFirstColumn("N00",false);
				SeparatorBeforeFirstColumn("N01",false);

					// n01 and every p row from p01 to p07 except p06 get FormatRow in CourierNew12
					// and Black, with matching top and bottom borders. p06, n00, N00 and N01 get
					// neither.
					FormatRow("n01",0,0,0,0,6,Fonts.CourierNew12,KnownColor.Black);
						TopBorder("n01", 0,0, 0,3,KnownColor.Black);
						BottomBorder("n01", 0,0, 0,3,0,KnownColor.Black);

					FormatRow("p01",0,0,0,3,3,Fonts.CourierNew12,KnownColor.Black);
						TopBorder("p01", 0,0, 0,3,KnownColor.Black);
						BottomBorder("p01", 0,0, 0,3,0,KnownColor.Black);

					FormatRow("p02",1,0,0,3,3,Fonts.CourierNew12,KnownColor.Black);
						TopBorder("p02", 0,0, 0,3,KnownColor.Black);
						BottomBorder("p02", 0,0, 0,3,0,KnownColor.Black);

					// p03 and p04 have identical FormatRow values and border styles. Their borders
					// differ only in the leading range: 1–4 for p03, 6–9 for p04. p07 uses 0–9,
					// while n01, p01, p02 and p05 use 0–0 with 0 instead of 1 as the third
					// argument.
					FormatRow("p03",2,0,0,3,3,Fonts.CourierNew12,KnownColor.Black);
						TopBorder("p03", 1,4, 1,3,KnownColor.Black);
						BottomBorder("p03", 1,4, 1,3,0,KnownColor.Black);

					FormatRow("p04",2,0,0,3,3,Fonts.CourierNew12,KnownColor.Black);
						TopBorder("p04", 6,9, 1,3,KnownColor.Black);
						BottomBorder("p04", 6,9, 1,3,0,KnownColor.Black);

					FormatRow("p05",0,0,0,3,3,Fonts.CourierNew12,KnownColor.Black);
						TopBorder("p05", 0,0, 0,3,KnownColor.Black);
						BottomBorder("p05", 0,0, 0,3,0,KnownColor.Black);

					FormatRow("p07",1,0,0,3,3,Fonts.CourierNew12,KnownColor.Black);
						TopBorder("p07", 0,9, 1,3,KnownColor.Black);
						BottomBorder("p07", 0,9, 1,3,0,KnownColor.Black);
			
		}
	}
}
