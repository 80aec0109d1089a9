/*
 * Prints a reservation list as a twelve-column report. Init registers, for each row key, one
 * formatting entry per column through Rtf, then sets page, separator, row-spacing and border
 * options for those keys. A00 drives the run: it calls A90 to build and open the SQL query, passes
 * the result set "t" to SqlSorti, and sets number formatting for p04 and p05. A91 sets the title
 * fields and prints the two caption lines. A01 prints one fetched record as one or two p13/p03
 * rows, chosen by the measured width of t[1], and A02 builds a twelve-entry table in tp.
 */
using QualaTro.Algor;  using System;  using System.Drawing;  
namespace QualaTro.Report.M1.MgButtony
{
	/// <summary>
	/// Every member shown reads or writes fields and helpers inherited from ReportBase (t, s2, st,
	/// f, tp, Rtf, DruY), so the shared state lives outside this class.
	/// </summary>
	public class BMP10REZDRU : ReportBase
	{
		/// <summary>
		/// Each Rtf call is positional: row key, per-column format code, font, alignment, a flag,
		/// then three colours. Entries for one key are registered in column order. Rows p00, P00,
		/// p01, p02, p03, P03, p04 to p07 and p13 each get exactly twelve, matching the twelve
		/// values passed to DruP and DruY. Adding, removing or reordering a line therefore shifts
		/// every later column of that row.
		/// </summary>
		public override void Init()
		{
		    // p00 and P00 are registered with identical entries, and they are the only keys that
		    // use KnownColor.Red. All other keys use Black.
		    Rtf("p00","7X" ,Fonts.Verdana9     ,Alignment.Right ,true ,KnownColor.Red ,KnownColor.Red   ,KnownColor.White);
		    Rtf("p00","6X" ,Fonts.Verdana9     ,Alignment.Right ,true ,KnownColor.Red ,KnownColor.Red   ,KnownColor.White);
		    Rtf("p00","3X" ,Fonts.Verdana8     ,Alignment.Right ,true ,KnownColor.Red ,KnownColor.Red   ,KnownColor.White);
		    Rtf("p00","13X" ,Fonts.Verdana8     ,Alignment.Right ,true ,KnownColor.Red ,KnownColor.Red   ,KnownColor.White);
		    Rtf("p00","31X" ,Fonts.Verdana8     ,Alignment.Right ,true ,KnownColor.Red ,KnownColor.Red   ,KnownColor.White);
		    Rtf("p00","5X" ,Fonts.Verdana8     ,Alignment.Right ,true ,KnownColor.Red ,KnownColor.Red   ,KnownColor.White);
		    Rtf("p00","9X" ,Fonts.Verdana8     ,Alignment.Right ,true ,KnownColor.Red ,KnownColor.Red   ,KnownColor.White);
		    Rtf("p00","11X" ,Fonts.Verdana8     ,Alignment.Right ,true ,KnownColor.Red ,KnownColor.Red   ,KnownColor.White);
		    Rtf("p00","11X" ,Fonts.Verdana8     ,Alignment.Right ,true ,KnownColor.Red ,KnownColor.Red   ,KnownColor.White);
		    Rtf("p00","13X" ,Fonts.Verdana8     ,Alignment.Right ,true ,KnownColor.Red ,KnownColor.Red   ,KnownColor.White);
		    Rtf("p00","12X" ,Fonts.Verdana8     ,Alignment.Right ,true ,KnownColor.Red ,KnownColor.Red   ,KnownColor.White);
		    Rtf("p00","15X" ,Fonts.Verdana8     ,Alignment.Right ,true ,KnownColor.Red ,KnownColor.Red   ,KnownColor.White);
		    Rtf("P00","7X" ,Fonts.Verdana9     ,Alignment.Right ,true ,KnownColor.Red ,KnownColor.Red   ,KnownColor.White);
		    Rtf("P00","6X" ,Fonts.Verdana9     ,Alignment.Right ,true ,KnownColor.Red ,KnownColor.Red   ,KnownColor.White);
		    Rtf("P00","3X" ,Fonts.Verdana8     ,Alignment.Right ,true ,KnownColor.Red ,KnownColor.Red   ,KnownColor.White);
		    Rtf("P00","13X" ,Fonts.Verdana8     ,Alignment.Right ,true ,KnownColor.Red ,KnownColor.Red   ,KnownColor.White);
		    Rtf("P00","31X" ,Fonts.Verdana8     ,Alignment.Right ,true ,KnownColor.Red ,KnownColor.Red   ,KnownColor.White);
		    Rtf("P00","5X" ,Fonts.Verdana8     ,Alignment.Right ,true ,KnownColor.Red ,KnownColor.Red   ,KnownColor.White);
		    Rtf("P00","9X" ,Fonts.Verdana8     ,Alignment.Right ,true ,KnownColor.Red ,KnownColor.Red   ,KnownColor.White);
		    Rtf("P00","11X" ,Fonts.Verdana8     ,Alignment.Right ,true ,KnownColor.Red ,KnownColor.Red   ,KnownColor.White);
		    Rtf("P00","11X" ,Fonts.Verdana8     ,Alignment.Right ,true ,KnownColor.Red ,KnownColor.Red   ,KnownColor.White);
		    Rtf("P00","13X" ,Fonts.Verdana8     ,Alignment.Right ,true ,KnownColor.Red ,KnownColor.Red   ,KnownColor.White);
		    Rtf("P00","12X" ,Fonts.Verdana8     ,Alignment.Right ,true ,KnownColor.Red ,KnownColor.Red   ,KnownColor.White);
		    Rtf("P00","15X" ,Fonts.Verdana8     ,Alignment.Right ,true ,KnownColor.Red ,KnownColor.Red   ,KnownColor.White);
		    // p01 and p02 match the two caption lines printed in A91, and both keys carry the same
		    // twelve entries.
		    Rtf("p01","7X" ,Fonts.Verdana9     ,Alignment.Right ,true ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    Rtf("p01","6X" ,Fonts.Verdana9     ,Alignment.Right ,true ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    Rtf("p01","3X" ,Fonts.Verdana8     ,Alignment.Right ,true ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    Rtf("p01","13X" ,Fonts.Verdana8     ,Alignment.Right ,true ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    Rtf("p01","31X" ,Fonts.Verdana8     ,Alignment.Right ,true ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    Rtf("p01","5X" ,Fonts.Verdana8     ,Alignment.Right ,true ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    Rtf("p01","9X" ,Fonts.Verdana8     ,Alignment.Right ,true ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    Rtf("p01","11X" ,Fonts.Verdana8     ,Alignment.Right ,true ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    Rtf("p01","11X" ,Fonts.Verdana8     ,Alignment.Right ,true ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    Rtf("p01","13X" ,Fonts.Verdana8     ,Alignment.Right ,true ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    Rtf("p01","12X" ,Fonts.Verdana8     ,Alignment.Right ,true ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    Rtf("p01","15X" ,Fonts.Verdana8     ,Alignment.Right ,true ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    Rtf("p02","7X" ,Fonts.Verdana9     ,Alignment.Right ,true ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    Rtf("p02","6X" ,Fonts.Verdana9     ,Alignment.Right ,true ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    Rtf("p02","3X" ,Fonts.Verdana8     ,Alignment.Right ,true ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    Rtf("p02","13X" ,Fonts.Verdana8     ,Alignment.Right ,true ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    Rtf("p02","31X" ,Fonts.Verdana8     ,Alignment.Right ,true ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    Rtf("p02","5X" ,Fonts.Verdana8     ,Alignment.Right ,true ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    Rtf("p02","9X" ,Fonts.Verdana8     ,Alignment.Right ,true ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    Rtf("p02","11X" ,Fonts.Verdana8     ,Alignment.Right ,true ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    Rtf("p02","11X" ,Fonts.Verdana8     ,Alignment.Right ,true ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    Rtf("p02","13X" ,Fonts.Verdana8     ,Alignment.Right ,true ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    Rtf("p02","12X" ,Fonts.Verdana8     ,Alignment.Right ,true ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    Rtf("p02","15X" ,Fonts.Verdana8     ,Alignment.Right ,true ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    // The body row p03 switches columns three to six to Left alignment and gives columns
		    // seven to nine numeric or brace-style format strings instead of X/Y codes. Column
		    // four is the only one with the flag set to false.
		    Rtf("p03","7X" ,Fonts.Verdana9     ,Alignment.Right ,true ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    Rtf("p03","6X" ,Fonts.Verdana9     ,Alignment.Right ,true ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    Rtf("p03","3X" ,Fonts.Verdana8     ,Alignment.Left ,true ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    Rtf("p03","13X" ,Fonts.Verdana8     ,Alignment.Left ,false ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    Rtf("p03","31Y",Fonts.Verdana8     ,Alignment.Left, true ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    Rtf("p03","5X" ,Fonts.Verdana8     ,Alignment.Left ,true ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    // The seventh and eighth columns receive t[4] (ilosc) and t[5] (cena0) in A01, so
		    // these two patterns apply to quantity and price.
		    Rtf("p03","#########0.000#" ,Fonts.Verdana8     ,Alignment.Center ,true ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);  // Wartości
		    Rtf("p03","###########0.00#" ,Fonts.Verdana8     ,Alignment.Center ,true ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);  // Wartości
		    // The ninth column receives t[10] (lokalizacja) in A01. The negative section here ends
		    // in "##0.00##", and only p03 and p13 have that; P03 and p04 have "##0.00".
		    Rtf("p03","{###### ### ##0.00;-###### ### ##0.00##;#}" ,Fonts.Arial8     ,Alignment.Center ,true ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);  // Wartości
		    Rtf("p03","13X" ,Fonts.Verdana8     ,Alignment.Right ,true ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    Rtf("p03","12X" ,Fonts.Verdana8     ,Alignment.Right ,true ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    Rtf("p03","15X" ,Fonts.Verdana8     ,Alignment.Right ,true ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    // P03 repeats p03 entry for entry except for that brace pattern and the last code, 16X
		    // instead of 15X. A change to p03 does not carry over to P03.
		    Rtf("P03","7X" ,Fonts.Verdana9     ,Alignment.Right ,true ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    Rtf("P03","6X" ,Fonts.Verdana9     ,Alignment.Right ,true ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    Rtf("P03","3X" ,Fonts.Verdana8     ,Alignment.Left ,true ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    Rtf("P03","13X" ,Fonts.Verdana8     ,Alignment.Left ,false ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    Rtf("P03","31Y",Fonts.Verdana8     ,Alignment.Left, true ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    Rtf("P03","5X" ,Fonts.Verdana8     ,Alignment.Left ,true ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    Rtf("P03","#########0.000#" ,Fonts.Verdana8     ,Alignment.Center ,true ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);  // Wartości
		    Rtf("P03","###########0.00#" ,Fonts.Verdana8     ,Alignment.Center ,true ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);  // Wartości
		    Rtf("P03","{###### ### ##0.00;-###### ### ##0.00;#}" ,Fonts.Arial8     ,Alignment.Center ,true ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);  // Wartości
		    Rtf("P03","13X" ,Fonts.Verdana8     ,Alignment.Right ,true ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    Rtf("P03","12X" ,Fonts.Verdana8     ,Alignment.Right ,true ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    Rtf("P03","16X" ,Fonts.Verdana8     ,Alignment.Right ,true ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    // p04 sets the flag to false in every column and uses bold fonts for columns six to
		    // nine. Its last three columns use Arial8 rather than Verdana8.
		    Rtf("p04","7X" ,Fonts.Verdana9     ,Alignment.Right ,false ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    Rtf("p04","6X" ,Fonts.Verdana9     ,Alignment.Right ,false ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    Rtf("p04","3X" ,Fonts.Verdana8     ,Alignment.Left ,false ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    Rtf("p04","13X" ,Fonts.Verdana8     ,Alignment.Left ,false ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    Rtf("p04","31X" ,Fonts.Verdana8     ,Alignment.Left ,false ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    Rtf("p04","5X" ,Fonts.Verdana8Bold     ,Alignment.Left ,false ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    Rtf("p04","#########0.000#" ,Fonts.Verdana8Bold     ,Alignment.Center ,false ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);  // Wartości
		    Rtf("p04","###########0.00#" ,Fonts.Verdana8Bold     ,Alignment.Center ,false ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);  // Wartości
		    Rtf("p04","{###### ### ##0.00;-###### ### ##0.00;#}" ,Fonts.Arial8Bold     ,Alignment.Center ,false ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);  // Wartości
		    Rtf("p04","13X" ,Fonts.Arial8     ,Alignment.Right ,false ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    Rtf("p04","12X" ,Fonts.Arial8     ,Alignment.Right ,false ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    Rtf("p04","16X" ,Fonts.Arial8     ,Alignment.Right ,false ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    // In p05, p06 and p07 the seventh and eighth columns use all-# patterns with no fixed
		    // decimals, and the last two codes are both 15X. p06 and p07 differ from p05 only in
		    // using Verdana9 for the third column.
		    Rtf("p05","7X" ,Fonts.Verdana9     ,Alignment.Right ,false ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    Rtf("p05","6X" ,Fonts.Verdana9     ,Alignment.Right ,false ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    Rtf("p05","3X" ,Fonts.Verdana8     ,Alignment.Left ,false ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    Rtf("p05","13X" ,Fonts.Verdana8     ,Alignment.Left ,false ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    Rtf("p05","31X" ,Fonts.Verdana8     ,Alignment.Left ,false ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    Rtf("p05","5X" ,Fonts.Verdana8     ,Alignment.Left ,false ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    Rtf("p05","########" ,Fonts.Verdana8     ,Alignment.Center ,false ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);  // Wartości
		    Rtf("p05","#########" ,Fonts.Verdana8     ,Alignment.Center ,false ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);  // Wartości
		    Rtf("p05","{##### ### ##0.00;-##### ### ##0.00;#}" ,Fonts.Arial8     ,Alignment.Center ,false ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);  // Wartości
		    Rtf("p05","13X" ,Fonts.Verdana8     ,Alignment.Right ,false ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    Rtf("p05","15X" ,Fonts.Verdana8     ,Alignment.Right ,false ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    Rtf("p05","15X" ,Fonts.Verdana8     ,Alignment.Right ,false ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    Rtf("p06","7X" ,Fonts.Verdana9     ,Alignment.Right ,false ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    Rtf("p06","6X" ,Fonts.Verdana9     ,Alignment.Right ,false ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    Rtf("p06","3X" ,Fonts.Verdana9     ,Alignment.Left ,false ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    Rtf("p06","13X" ,Fonts.Verdana8     ,Alignment.Left ,false ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    Rtf("p06","31X" ,Fonts.Verdana8     ,Alignment.Left ,false ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    Rtf("p06","5X" ,Fonts.Verdana8     ,Alignment.Left ,false ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    Rtf("p06","########" ,Fonts.Verdana8     ,Alignment.Center ,false ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);  // Wartości
		    Rtf("p06","#########" ,Fonts.Verdana8     ,Alignment.Center ,false ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);  // Wartości
		    Rtf("p06","{##### ### ##0.00;-##### ### ##0.00;#}" ,Fonts.Arial8     ,Alignment.Center ,false ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);  // Wartości
		    Rtf("p06","13X" ,Fonts.Verdana8     ,Alignment.Right ,false ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    Rtf("p06","15X" ,Fonts.Verdana8     ,Alignment.Right ,false ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    Rtf("p06","15X" ,Fonts.Verdana8     ,Alignment.Right ,false ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    Rtf("p07","7X" ,Fonts.Verdana9     ,Alignment.Right ,false ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    Rtf("p07","6X" ,Fonts.Verdana9     ,Alignment.Right ,false ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    Rtf("p07","3X" ,Fonts.Verdana9     ,Alignment.Left ,false ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    Rtf("p07","13X" ,Fonts.Verdana8     ,Alignment.Left ,false ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    Rtf("p07","31X" ,Fonts.Verdana8     ,Alignment.Left ,false ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    Rtf("p07","5X" ,Fonts.Verdana8     ,Alignment.Left ,false ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    Rtf("p07","########" ,Fonts.Verdana8     ,Alignment.Center ,false ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);  // Wartości
		    Rtf("p07","#########" ,Fonts.Verdana8     ,Alignment.Center ,false ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);  // Wartości
		    Rtf("p07","{##### ### ##0.00;-##### ### ##0.00;#}" ,Fonts.Arial8     ,Alignment.Center ,false ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);  // Wartości
		    Rtf("p07","13X" ,Fonts.Verdana8     ,Alignment.Right ,false ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    Rtf("p07","15X" ,Fonts.Verdana8     ,Alignment.Right ,false ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    Rtf("p07","15X" ,Fonts.Verdana8     ,Alignment.Right ,false ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    // p13 is the first of the two rows A01 prints for a record with a wide t[1]. Its
		    // entries match p03 column for column except that the first two have the flag set to
		    // false.
		    Rtf("p13","7X" ,Fonts.Verdana9     ,Alignment.Right ,false ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    Rtf("p13","6X" ,Fonts.Verdana9     ,Alignment.Right ,false ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    Rtf("p13","3X" ,Fonts.Verdana8     ,Alignment.Left ,true ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    Rtf("p13","13X" ,Fonts.Verdana8     ,Alignment.Left ,false ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    Rtf("p13","31Y",Fonts.Verdana8     ,Alignment.Left, true ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    Rtf("p13","5X" ,Fonts.Verdana8     ,Alignment.Left ,true ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    Rtf("p13","#########0.000#" ,Fonts.Verdana8     ,Alignment.Center ,true ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);  // Wartości
		    Rtf("p13","###########0.00#" ,Fonts.Verdana8     ,Alignment.Center ,true ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);  // Wartości
		    Rtf("p13","{###### ### ##0.00;-###### ### ##0.00##;#}" ,Fonts.Arial8     ,Alignment.Center ,true ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);  // Wartości
		    Rtf("p13","13X" ,Fonts.Verdana8     ,Alignment.Right ,true ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    Rtf("p13","12X" ,Fonts.Verdana8     ,Alignment.Right ,true ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    Rtf("p13","15X" ,Fonts.Verdana8     ,Alignment.Right ,true ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    // The q and v keys take fewer entries than the body rows: q02 has two, q03 three, q04
		    // four, q05 three, v01 one and v02 three. DruY or DruP calls using them should pass
		    // that many values.
		    Rtf("q02","46X" ,Fonts.Verdana8     ,Alignment.Right ,false ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    Rtf("q02","46X" ,Fonts.Verdana8     ,Alignment.Right ,false ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    Rtf("q03","31X" ,Fonts.Verdana8     ,Alignment.Right ,false ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    Rtf("q03","31X" ,Fonts.Verdana8     ,Alignment.Right ,false ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    Rtf("q03","31X" ,Fonts.Verdana8     ,Alignment.Right ,false ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    Rtf("q04","23X" ,Fonts.Verdana8     ,Alignment.Right ,false ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    Rtf("q04","23X" ,Fonts.Verdana8     ,Alignment.Right ,false ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    Rtf("q04","23X" ,Fonts.Verdana8     ,Alignment.Right ,false ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    Rtf("q04","23X" ,Fonts.Verdana8     ,Alignment.Right ,false ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    // q05 is the only key given Alignment.Justify, in its first column.
		    Rtf("q05","30X" ,Fonts.Verdana9     ,Alignment.Justify ,false ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    Rtf("q05","26X" ,Fonts.Verdana9     ,Alignment.Right ,false ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    Rtf("q05","30X" ,Fonts.Verdana9     ,Alignment.Center ,false ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    Rtf("v01","21X" ,Fonts.Verdana9BoldUnderline     ,Alignment.Right ,false ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    Rtf("v02","15X" ,Fonts.Verdana8     ,Alignment.Left ,false ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    Rtf("v02","32X" ,Fonts.Verdana8Bold     ,Alignment.Left ,false ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
		    Rtf("v02","33X" ,Fonts.Verdana9     ,Alignment.Left ,false ,KnownColor.Black ,KnownColor.Black   ,KnownColor.White);
            // Page options are set after every Rtf registration, and the separator, row and border
            // calls below refer only to keys already registered above.
            Orientacja(true);
            Skala(100, 100);
            // Only the q and v keys and p04 receive this call, each with false. Every other key is
            // left at whatever ReportBase uses by default.
            SeparatorBeforeFirstColumn("p04", false);
            SeparatorBeforeFirstColumn("q02", false);
            SeparatorBeforeFirstColumn("q03", false);
            SeparatorBeforeFirstColumn("q04", false);
            SeparatorBeforeFirstColumn("q05", false);
            SeparatorBeforeFirstColumn("v01", false);
            SeparatorBeforeFirstColumn("v02", false);
            // v01 is the only key given a nonzero third argument (80). All q and v keys share the
            // last argument 2, and p04 and p05 use 4.
            FormatRow("v01",1,0,80,0,2);
            FormatRow("v02",1,0,0,0,2);
            FormatRow("q02",1,0,0,0,2);
            FormatRow("q03",1,0,0,0,2);
            FormatRow("q04",1,0,0,0,2);
            FormatRow("q05",1,0,0,0,2);
            // p01 gets 2 as its first argument while P03 and p13 get 0. P03 and p13 are the only
            // body keys that differ from 1 there apart from p01.
            FormatRow("p01",2,0,0,0,0);
            FormatRow("p02",1,0,0,0,0);
            FormatRow("p03",1,0,0,0,0);
            FormatRow("P03",0,0,0,0,0);
            FormatRow("p04",1,0,0,0,4);
            FormatRow("p05",1,0,0,0,4);
            FormatRow("p06",1,0,0,0,0);
            FormatRow("p07",1,0,0,0,0);
            FormatRow("p13",0,0,0,0,0);
            // Most border calls pass 0 and 12 as their second and third arguments, the same twelve
            // as the column count. p04 passes 3 and 9 instead.
            TopBorder("p01",0,12,1,0, KnownColor.Black );
            BottomBorder("p02",0,12,1,0,0, KnownColor.Black );
            // p03 differs from p02, p06 and p07 only in passing 0 rather than 1 as the fourth
            // argument.
            BottomBorder("p03",0,12,0,0,0, KnownColor.Black );
            BottomBorder("p04",3,9,1,3,0, KnownColor.Black );
            BottomBorder("p06",0,12,1,0,0, KnownColor.Black );
            BottomBorder("p07",0,12,1,0,0, KnownColor.Black );
		}
        /// <summary>
        /// Builds the reservation query in s2, narrows it to the grid selection when there is one,
        /// then sets and opens it. A00 calls this before it reads the results.
        /// </summary>
        public void A90()
        {
            // The seventeen selected columns give the t indexes used in A01: 0 lporz, 1 indek, 2
            // jmiar, 3 name, 4 ilosc, 5 cena0, 10 lokalizacja, 12 projekt, 13 zamowienie, 14
            // os_potwierdzajaca, 15 year and month, 16 numer. Indexes 6, 7, 8, 9 and 11 are not
            // printed. In PostgreSQL, E'\n'||indek_eto is NULL when indek_eto is NULL, so coalesce
            // yields '' and the name stands alone; otherwise the name gets a newline and indek_eto
            // appended. lpad turns month 3 into "03", so year and month sort and print as
            // "year,03". Rows are ordered by year, month and then numer.
            s2 = @"
            		select lporz,
                           indek,
                           jmiar,
                           nazwa||coalesce(E'\n'||indek_eto,''),
                           ilosc,
                           cena0,
                           '',
                           '',
                           id,
                           ilosc,
            			   lokalizacja,
                           '',
                           projekt,
                           zamowienie,
                           os_potwierdzajaca,
            			   rok_kal::text||','||lpad(mc_kal::text,2,'0'),
            			   numer
            		FROM :select
            		WHERE 1=1
            		ORDER BY rok_kal,mc_kal,numer
            		";
            // The grid selection text is pasted directly into an IN list. For example, "5,8" turns
            // "WHERE 1=1" into "WHERE  id in (5,8)". When nothing is selected, 1=1 stays and every
            // row of the source is returned.
            st = GridSelRow();
            // Replace targets the literal "1=1", which appears once in s2. Rewording the WHERE
            // clause above would stop the filter from being applied.
            if (!IsEmpty(st))
                s2 = Replace(s2, "1=1", " id in (" + st + ")");
            // The command is set only after the optional filter edit, so the opened query reflects
            // the selection.
            SqlSetCommand(s2);
            SqlOpenQuery();
        }
        /// <summary>
        /// Sets the report title and file-name fields, runs the NAGLOWEK1 algorithm, then prints
        /// the two caption lines for the twelve columns.
        /// </summary>
        public void A91()
        {
            tytRaport = "Rezerwacje";
            raport_strona = true;
            // raport_nazwa copies tytRaport after it is assigned, so both hold "Rezerwacje".
            raport_move = true; // czy jest kolumna move
            raport_nazwa = tytRaport;      // nazwa pliku
            raport_selekcja= false;
            raport_nazwa_rm1 = "";
            raport_nazwa_rm2 = "";
            // NAGLOWEK1 runs before the caption lines, so whatever it prints comes above them.
            RunAlgor("NAGLOWEK1");
            LineMove(1,"p01");
            // The first array element is the row key and the other twelve are captions in the same
            // column order A01 prints. The trailing spaces in strings such as "Numer  " and "Osoba
            // " are part of the printed text.
            DruP(new string[] { "p01", "Rok", "Numer  ", "Lp", "Indeks", "Nazwa", "Jm", "Ilość", "Cena  ", "Lokalizacja", "Projekt", "Zamówienie", "Osoba      " });
            // The second caption line sits under the first column by column: "mc" under "Rok",
            // "dok.REZ" under "Numer" and "zamawiająca" under "Osoba". Blank entries are kept so
            // the twelve positions stay aligned.
            DruP(new string[] { "p02", "mc", "dok.REZ", "  ", "      ", "     ", "  ", "     ", "      ", "           ", "       ", "          ", "zamawiająca" });
        }
        /// <summary>
        /// The order of steps matters here: the query has to be open before the result set "t" is
        /// handed to SqlSorti.
        /// </summary>
        public void A00()
        {
            // A90 runs first so that the result set exists before Header and SqlSorti are reached.
            A90();
            orgkop = "ORYGINAŁ";
            // The number 91 matches the suffix of A91, the method in this class that holds the
            // title and caption rows.
            Header("BMP10REZDRU", 91);
            // TOrder and TKumul are both built from Tabl(0) and passed together with the result
            // name "t".
            TOrder = Tabl(0);
            TKumul = Tabl(0);
            SqlSorti("t", TOrder, TKumul);
            // Only p04 and p05 get FormatDot, both with 4.
            FormatDot("p04", 4);
            FormatDot("p05", 4);
        }
        /// <summary>
        /// Prints one record of t. A record whose indeks is wider than f0, as measured, takes two
        /// rows so the name gets its own line. Any other record prints on a single p03 row.
        /// </summary>
        public void A01()
        {
            // The width of t[1] is measured in Verdana at size 8, the font Rtf gives the fourth
            // column (Indeks) of p03 and p13. The measurement is converted to an integer before
            // the comparison.
            f = ToInt(LengthText(t[1], "Verdana", 8, 0));
            // Only a strictly greater width takes the two-row path; a width equal to f0 stays on
            // one row.
            if (f > f0)
            {
                // The name column, the fifth value, is passed as "" so a wide indeks and the name
                // do not share the line. All other columns are filled as on the single-row path.
                DruY("p13", t[15], t[16], t[0], t[1], "", t[2], t[4], t[5], t[10], t[12], t[13], t[14]);
                // The second row repeats only the document number t[16] and puts the name t[3] in
                // its own column. The return skips the single-row print below, so the record is
                // not printed twice.
                DruY("p03", "", t[16], "", "", t[3], "", "", "", "", "", "", "");
                return;
            }

            // Twelve values follow the key in the caption order: year and month, numer, lporz,
            // indek, name, jm, ilosc, cena0, lokalizacja, projekt, zamowienie, osoba.
            DruY("p03", t[15], t[16], t[0], t[1], t[3], t[2], t[4], t[5], t[10], t[12], t[13], t[14]);
        }
        /// <summary>
        /// Fills tp with one entry per printed column.
        /// </summary>
        public void A02()
        {
            // Of the twelve entries, zero-based positions five to eight (Jm, Ilość, Cena,
            // Lokalizacja in caption order) get 1 to 4. Every other position gets -1.
            tp = Tabl(-1, -1, -1, -1, -1, 1, 2, 3, 4, -1, -1, -1);
        }
	}
}
