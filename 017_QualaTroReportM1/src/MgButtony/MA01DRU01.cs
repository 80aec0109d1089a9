/*
 * Prints a numbered table of document-type settings read by a single query. A00 resets the shared
 * counters, runs steps 90 and 91 (matching A90, which sets and opens the seven-column query, and
 * A91, which sets the title and flags and prints two heading rows), then sets up sorting. A01 then
 * prints one row per record, numbered by the inherited counter p1. Inherited fields carry all
 * state between these methods, and selekcja decides whether A91 prints the selection block. Init
 * declares the column widths, fonts and borders of every row style that the DruP calls use.
 */
using System.Drawing;
using System.Linq;
using QualaTro.Algor;
using Microsoft.CSharp.RuntimeBinder;

namespace QualaTro.Report.M1.MgButtony
{
    public class MA01DRU01 : ReportBase
    {
		public void A90 ()
		{
            // The seven columns line up in order with the seven headings after "Lp." in A91 and
            // with t[0]..t[6] in A01, so reordering them here shifts what prints under each
            // heading.
            s1 =
            	@"
            		select
            		typdo,
            		nazwa,
            		opera,
            		alg_wydruku,
            		i_egzemplarzy,
            		alg_glowki,
            		alg_pozycji
            		from :select
            	";
            // The command is set first and opened second, so the query text must be in s1 before
            // SqlOpenQuery runs.
            SqlSetCommand (s1);
            SqlOpenQuery ();
			return;
		}

		public void A91 ()
		{
            // These flags and names are set before RunAlgor and the heading rows, so they are
            // already in place when the heading is printed.
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Deklaracja dowodów magazynowych";
            raport_selekcja = true;
            raport_nazwa_rm1 = "";
            raport_nazwa_rm2 = "";
            RunAlgor ("NAGLOWEK0", 0);
            // DruSel prints only while selekcja is true, and A00 keeps it true just for its own
            // run of step 91.
            if (selekcja) 
            {
            	DruSel ();
            }
            // Each heading is split over the rows p21 and p22 with eight cells each, for example
            // "Typ" above "dowodu", and the first cell matches the running number printed by A01.
            DruP ("p21","Lp.","Typ","Nazwa","Operacja","Algorytm","Ilość","Algorytm","Algorytm" );
            DruP ("p22"," ","dowodu"," "," ","wydruku","egzempl.","główki","pozycji" );
			return;
		}

		public void A00 ()
		{
            // p1 starts at 1, so the first printed record is numbered 1.
            p1 = 1;
            dlugosc = 0;
            znak = " ";
            nazwa = " ";
            p = 0;
            nazwa1 = " ";
            raport =  "MA01DRU01";
            // The numbers 90 and 91 passed with this report's own name match A90 and A91, and 90
            // comes first so the query is open before the headings and rows.
            RunAlgor (raport, 90);
            // selekcja is raised only around step 91, so any later run of A91 while it is false
            // skips DruSel.
            selekcja = true;
            RunAlgor (raport, 91);
            selekcja = false;
            Header (raport, 91);
            // Both tables come from the same Tabl(0) call and go to SqlSorti with the name "t",
            // the same name as the array A01 reads its fields from.
            TOrder = Tabl (0);
            TKumul = Tabl (0);
            SqlSorti ("t", TOrder, TKumul);
			return;
		}

		public void A01 ()
		{
            // LineMin is called with one line and the p01 style before the row is printed.
            LineMin (1, "p01");
            // p1 fills the 4X first column of p01, and t[0]..t[6] fill the seven columns 7X, 38X,
            // 6X, 8X, 7X, 6X and 7X in that order.
            DruP ("p01", p1, t [0], t [1], t [2], t [3], t [4], t [5], t [6]);
            // The counter rises after printing, so successive records are numbered 1, 2, 3 and so
            // on.
            p1 = p1 + 1;
			return;
		}

		public void A02 ()
		{
            // p11 is cleared to 0 each time A02 runs.
            p11 = 0;
			return;
		}

		public void A99 ()
		{
            x = 1;
			return;
		}

		public override void Init()
		{
			// The styles x00 to x04 each have three cells of widths 37X, 5X and 43X in
			// CourierNew10 and DarkSlateGray, and they differ only in alignment and in the bold
			// flag.
			Rtf ("x00", "37X", Fonts.CourierNew10, Alignment.HorizontalCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf ("x00", "5X", Fonts.CourierNew10, Alignment.HorizontalCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf ("x00", "43X", Fonts.CourierNew10, Alignment.HorizontalCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf ("x01", "37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf ("x01", "5X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf ("x01", "43X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf ("x02", "37X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf ("x02", "5X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf ("x02", "43X", Fonts.CourierNew10, Alignment.HorizontalCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf ("x03", "37X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf ("x03", "5X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf ("x03", "43X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf ("x04", "37X", Fonts.CourierNew10, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf ("x04", "5X", Fonts.CourierNew10, Alignment.HorizontalCenter, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf ("x04", "43X", Fonts.CourierNew10, Alignment.HorizontalCenter, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			// p21, p22, p00 and p01 share the eight widths 4X, 7X, 38X, 6X, 8X, 7X, 6X and 7X, 83
			// in total, so each cell passed to DruP lines up under the same heading.
			Rtf ("p21", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf ("p21", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf ("p21", "38X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf ("p21", "6X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf ("p21", "8X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf ("p21", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf ("p21", "6X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf ("p21", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf ("p22", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf ("p22", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf ("p22", "38X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf ("p22", "6X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf ("p22", "8X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf ("p22", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf ("p22", "6X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf ("p22", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p00 keeps the same widths but is printed in red, with the first cells centered.
			Rtf ("p00", "4X", Fonts.Arial8, Alignment.HorizontalCenter, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf ("p00", "7X", Fonts.Arial8, Alignment.HorizontalCenter, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf ("p00", "38X", Fonts.Arial8, Alignment.HorizontalCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf ("p00", "6X", Fonts.Arial8, Alignment.HorizontalCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf ("p00", "7X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf ("p00", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf ("p00", "6X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf ("p00", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			// p01 is the only data row style: its first cell is left-aligned and its third, 38X
			// cell is centered, while the other cells are right-aligned.
			Rtf ("p01", "4X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf ("p01", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf ("p01", "38X", Fonts.Arial8, Alignment.HorizontalCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf ("p01", "6X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf ("p01", "8X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf ("p01", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf ("p01", "6X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf ("p01", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// Row formatting and borders are applied only after all the column definitions of each
			// style above.
			SeparatorBeforeFirstColumn ("x04", false);
			FormatRow ("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			TopBorder ("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
			BottomBorder ("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
			FormatRow ("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			FormatRow ("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			FormatRow ("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			BottomBorder ("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
			SeparatorBeforeFirstColumn ("p00", false);
			// p21, p22 and p01 get the same TopBorder and BottomBorder settings, but p21 is given
			// 2 where p22 and p01 are given 1 as the first FormatRow number.
			FormatRow ("p21", 2, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
			TopBorder ("p21", 0, 8, 0, 3, KnownColor.Black);
			BottomBorder ("p21", 0, 8, 1, 3, 0, KnownColor.Black);
			FormatRow ("p22", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
			TopBorder ("p22", 0, 8, 0, 3, KnownColor.Black);
			BottomBorder ("p22", 0, 8, 1, 3, 0, KnownColor.Black);
			FormatRow ("p01", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
			TopBorder ("p01", 0, 8, 0, 3, KnownColor.Black);
			BottomBorder ("p01", 0, 8, 1, 3, 0, KnownColor.Black);
		}
    }
}
