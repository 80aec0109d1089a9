/*
 * Builds the report's row layouts by calling helpers inherited from ReportBase. Each Rtf call
 * passes a row key, a width or format string, a font, an alignment, a flag and three colors.
 * SeparatorBeforeFirstColumn, FormatRow, TopBorder and BottomBorder then set further options on
 * some of those keys. The idfirm member is read in two places and changes one column in each of
 * two rows. Keys p00 to p05 get eight or ten Rtf calls each, while m00, M00, m05 and M05 get
 * three.
 */
namespace QualaTro.Report.S1.SoltaRen {
	using System.Drawing;
	using QualaTro.Algor;

    public partial class BTI02RAP2 : QualaTro.Algor.ReportBase {
	
        /// <summary>
        /// All settings are made inside this one override, so it has to run before any row that
        /// uses these keys is written.
        /// </summary>
        public override void Init() {
			// Key p00 gets ten Rtf calls. No index is passed, so a column's place is set only by
			// where its call sits in this sequence. Moving or adding a call shifts every later
			// column of that key. Only this first call passes false for the flag; the other p00
			// calls pass true.
			Rtf("p00", "3X",   Fonts.Arial8,        Alignment.Left,  false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "14X",  Fonts.Arial8,        Alignment.Left,   true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "32X",  Fonts.Arial8,        Alignment.Left,   true, KnownColor.Black, KnownColor.Black, KnownColor.White);

			// The rest of p00 is centred. Its widths add up with the three columns above to the
			// same count of slots as p01 to p03.
			Rtf("p00", "6X",  Fonts.Arial8,         Alignment.Center,   true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "4X",  Fonts.Arial8,        Alignment.Center,   true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "4X",  Fonts.Arial8,        Alignment.Center,   true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "5X",  Fonts.Arial8,        Alignment.Center,   true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "6X",  Fonts.Arial8,        Alignment.Center,   true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "10X",  Fonts.Arial8,        Alignment.Center,   true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// The firm code picks the width of the last p00 column: "WPK" gets 12X and any other
			// value gets 6X. The same test at the end of the p03 block widens that row's last
			// column in step, so p00 and p03 stay aligned for either firm.
			if (idfirm == "WPK")
				Rtf("p00", "12X",  Fonts.Arial8,        Alignment.Center,   true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			else
				Rtf("p00", "6X",  Fonts.Arial8,        Alignment.Center,   true, KnownColor.Black, KnownColor.Black, KnownColor.White);
	
			// Key p01 uses Arial9 and centres all ten columns. Its widths after the first three
			// differ from those of p00.
			Rtf("p01", "3X",  Fonts.Arial9,        Alignment.Center,   true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "14X",  Fonts.Arial9,        Alignment.Center,   true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "32X",  Fonts.Arial9,        Alignment.Center,   true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "8X",  Fonts.Arial9,        Alignment.Center,   true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "5X",  Fonts.Arial9,        Alignment.Center,   true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "4X",  Fonts.Arial9,        Alignment.Center,   true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "7X",  Fonts.Arial9,        Alignment.Center,   true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "7X",  Fonts.Arial9,        Alignment.Center,   true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "9X",  Fonts.Arial9,        Alignment.Center,   true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "6X",  Fonts.Arial9,        Alignment.Center,   true, KnownColor.Black, KnownColor.Black, KnownColor.White);
	
			// Key p02 repeats p01's ten widths, font and alignment exactly. The two rows differ
			// only in the FormatRow and TopBorder arguments further down.
			Rtf("p02", "3X",  Fonts.Arial9,        Alignment.Center,   true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "14X",  Fonts.Arial9,        Alignment.Center,   true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "32X",  Fonts.Arial9,        Alignment.Center,   true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "8X",  Fonts.Arial9,        Alignment.Center,   true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "5X",  Fonts.Arial9,        Alignment.Center,   true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "4X",  Fonts.Arial9,        Alignment.Center,   true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "7X",  Fonts.Arial9,        Alignment.Center,   true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "7X",  Fonts.Arial9,        Alignment.Center,   true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "9X",  Fonts.Arial9,        Alignment.Center,   true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "6X",  Fonts.Arial9,        Alignment.Center,   true, KnownColor.Black, KnownColor.Black, KnownColor.White);
	
			// Key p03 mixes alignments. The first column is right-aligned, the text columns are
			// left-aligned, and the numeric columns are right-aligned.
			Rtf("p03", "3X",  Fonts.Arial8,        Alignment.Right,   true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "14X",  Fonts.Arial8,        Alignment.Left,   true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// This column uses the Z suffix with 31, while the matching header column in p00 to
			// p02 is 32X.
			Rtf("p03", "31Z",  Fonts.Arial8,        Alignment.Left,   true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "8X",  Fonts.Arial8,        Alignment.Left,   true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "5X",  Fonts.Arial8,        Alignment.Left,   true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "4X",  Fonts.Arial8,        Alignment.Left,   true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// These two columns take a digit pattern instead of a width code. They are
			// right-aligned like the amount column that follows.
			Rtf("p03", "###",  Fonts.Arial8,        Alignment.Right,   true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "###",  Fonts.Arial8,        Alignment.Right,   true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// Inside the braces is a three-section .NET custom numeric format:
			// positive;negative;zero. For example, 1234567.5 gives "1 234 567.50", -12.3 gives
			// "-12.30", and zero prints "0.00". The spaces between the # groups are literal
			// characters, so the digits appear in groups of three.
			Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00;0.00}",  Fonts.Arial8,        Alignment.Right,   true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// This is the same firm test as in p00. The last p03 column is the only one in the row
			// that uses CourierNew7.
			if (idfirm == "WPK")
				Rtf("p03", "12Z",  Fonts.CourierNew7,        Alignment.Left,   true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			else
				Rtf("p03", "6Z",  Fonts.CourierNew7,        Alignment.Left,   true, KnownColor.Black, KnownColor.Black, KnownColor.White);
	
			// Key p04 has eight columns. Every call passes false for the flag, and only the first
			// and last columns are centred.
			Rtf("p04", "3X",  Fonts.Arial9,        Alignment.Center,   false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "12X",  Fonts.Arial9,        Alignment.Left,   false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "7X",  Fonts.Arial9,        Alignment.Left,   false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "13X",  Fonts.Arial9,        Alignment.Left,   false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "12X",  Fonts.Arial9,        Alignment.Left,   false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "4X",  Fonts.Arial9,        Alignment.Left,   false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "28Y",  Fonts.Arial9,        Alignment.Left,   false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "5X",  Fonts.Arial9,        Alignment.Center,   false, KnownColor.Black, KnownColor.Black, KnownColor.White);
	
			// Key p05 mixes Arial10 and Arial10Bold. Its last three widths (4X, 28Y, 5X) match the
			// last three of p04.
			Rtf("p05", "100Y",  Fonts.Arial10,        Alignment.Center,   false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "12X",  Fonts.Arial10,        Alignment.Left,   false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// Columns three to five are the bold ones. Of these, only the middle one is centred.
			Rtf("p05", "100Y",  Fonts.Arial10Bold,        Alignment.Left,   false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "100Y",  Fonts.Arial10Bold,        Alignment.Center,   false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "12X",  Fonts.Arial10Bold,        Alignment.Left,   false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "4X",  Fonts.Arial10,        Alignment.Left,   false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "28Y",  Fonts.Arial10,        Alignment.Left,   false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "5X",  Fonts.Arial10,        Alignment.Center,   false, KnownColor.Black, KnownColor.Black, KnownColor.White);

			// Lowercase m00 and uppercase M00 are separate key strings. They differ in the widths
			// of their first two columns (25X/60Y against 20X/80Y).
			Rtf("m00", "25X",  Fonts.Arial8,        Alignment.Left,   false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("m00", "60Y",  Fonts.Arial8,        Alignment.Left,   false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("m00", "2X",  Fonts.Arial8,        Alignment.Left,   false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			
			// Neither m00 nor M00 receives a separator, FormatRow or border call anywhere below.
			Rtf("M00", "20X",  Fonts.Arial8,        Alignment.Left,   false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("M00", "80Y",  Fonts.Arial8,        Alignment.Left,   false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("M00", "2X",  Fonts.Arial8,        Alignment.Left,   false, KnownColor.Black, KnownColor.Black, KnownColor.White);

			// The key m05 has the same first and last widths as M05 but a narrower middle column
			// (60Y against 88Y). Both use Arial10Bold throughout.
			Rtf("m05", "15X",  Fonts.Arial10Bold,        Alignment.Left,   false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("m05", "60Y",  Fonts.Arial10Bold,        Alignment.Left,   false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("m05", "2X",  Fonts.Arial10Bold,        Alignment.Left,   false, KnownColor.Black, KnownColor.Black, KnownColor.White);

			Rtf("M05", "15X",  Fonts.Arial10Bold,        Alignment.Left,   false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("M05", "88Y",  Fonts.Arial10Bold,        Alignment.Left,   false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("M05", "2X",  Fonts.Arial10Bold,        Alignment.Left,   false, KnownColor.Black, KnownColor.Black, KnownColor.White);

			// These calls pass false for five keys: p00, p04, p05, M05 and m05. Keys p01 to p03
			// and the m00/M00 pair get no call here.
			SeparatorBeforeFirstColumn(
				 "p00",false
			);
 			SeparatorBeforeFirstColumn(
				 "p04",false
			);
 			SeparatorBeforeFirstColumn(
				 "p05",false
			);
 			SeparatorBeforeFirstColumn(
				 "M05",false
			);
 			SeparatorBeforeFirstColumn(
				 "m05",false
			);

			// For p01 the second FormatRow argument is 4, while p02 and p03 use 1. The TopBorder
			// and BottomBorder ranges run from 0 to 10, which equals the ten Rtf calls made for
			// this key.
			FormatRow(
	          "p01",4,0,0,3,3,Fonts.CourierNew12,KnownColor.Black );
	        TopBorder(
	          "p01",0,10,2,3,KnownColor.Black);
	        BottomBorder(
	          "p01",0,10,2,3,0,KnownColor.Black);
	        
	        // This has the same shape as p01, except that FormatRow's second argument is 1 and the
	        // third border argument is 0 instead of 2.
	        FormatRow(
	          "p02",1,0,0,3,3,Fonts.CourierNew12,KnownColor.Black );
	        TopBorder(
	          "p02",0,10,0,3,KnownColor.Black);
	        BottomBorder(
	          "p02",0,10,0,3,0,KnownColor.Black);

	        // The key p03 uses 2 instead of 3 in the FormatRow arguments and in the fourth border
	        // argument.
	        FormatRow(
	          "p03",1,0,0,2,2,Fonts.CourierNew12,KnownColor.Black );
	        TopBorder(
	          "p03",0,10,0,2,KnownColor.Black);
	        BottomBorder(
	          "p03",0,10,0,2,0,KnownColor.Black);
	        
	        // For p04 the last two numbers are 4 in FormatRow and the fourth border argument is 4.
	        // The border range 0 to 8 equals its eight Rtf calls.
	        FormatRow(
	          "p04",0,0,0,4,4,Fonts.CourierNew12,KnownColor.Black );
	        TopBorder(
	          "p04",0,8,0,4,KnownColor.Black);
	        BottomBorder(
	          "p04",0,8,0,4,0,KnownColor.Black);
	        
	        // The key p05 uses the 0 to 8 range with 2 in the same positions where p04 uses 4.
	        FormatRow(
	          "p05",0,0,0,2,2,Fonts.CourierNew12,KnownColor.Black );
	        TopBorder(
	          "p05",0,8,0,2,KnownColor.Black);
	        BottomBorder(
	          "p05",0,8,0,2,0,KnownColor.Black);

	        // The settings for m05 are identical to those of p05, and the M05 block below repeats
	        // them again.
	        FormatRow(
	          "m05",0,0,0,2,2,Fonts.CourierNew12,KnownColor.Black );
	        TopBorder(
	          "m05",0,8,0,2,KnownColor.Black);
	        BottomBorder(
	          "m05",0,8,0,2,0,KnownColor.Black);

	        FormatRow(
	          "M05",0,0,0,2,2,Fonts.CourierNew12,KnownColor.Black );
	        TopBorder(
	          "M05",0,8,0,2,KnownColor.Black);
	        BottomBorder(
	          "M05",0,8,0,2,0,KnownColor.Black);
		}
	}
}
