/*
 * Builds a numbered report of symbols and names taken from a query ordered by symbol. A00 sets the
 * run up: it resets the row counter, calls RunAlgor with the report name and the numbers 90 and 91
 * (with selekcja true only around the second call), registers header and footer, then calls
 * SqlSorti on "t". A01 prints one numbered row per call and advances the counter. Init declares
 * the cell layouts that the DruP calls print into.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.W1.WpMelvetec
    {
    public class WA01DRU : ReportBase
        {
        /// <summary>
        /// Stores the query in s1 before calling SqlSetCommand, so SqlOpenQuery(0) runs this text;
        /// ":select" is a placeholder in the FROM clause, and rows come ordered by xxx.symbol.
        /// </summary>
        public void A90()
        	{
		        s1 = @"
            		SELECT 	xxx.symbol,
            				xxx.nazwa
            		FROM :select
            		ORDER BY xxx.symbol
            	";
                SqlSetCommand(s1);
                SqlOpenQuery(0);
        	}
        /// <summary>
        /// Sets the report flags and title, runs NAGLOWEK0, then prints the column-heading row in
        /// the "p21" layout, whose three cells match the three labels.
        /// </summary>
        public void A91()
        	{
                raport_strona = true;
                raport_move = true;
                raport_nazwa = "Deklaracja rejestrów";
                raport_selekcja = true;
                raport_nazwa_rm1 = "";
                raport_nazwa_rm2 = "";
                RunAlgor("NAGLOWEK0");
                // The three labels fill the 4, 7 and 52 character "p21" cells from Init in order.
                DruP("p21",  "Lp.",
                             "Symbol",
                             "Nazwa"
                             );
        	}
        public void A00()
        	{
                // Starts the counter at 1 before any row is printed, so the first A01 call prints
                // 1.
                p1 = 1;
                raport = "WA01DRU";
                RunAlgor(raport, 90); // Tablice
                // selekcja is true only for the call with 91 and is turned off straight after it,
                // so later steps run with it false.
                selekcja = true;
                RunAlgor(raport, 91);
                selekcja = false;

                Header(raport, 91); // Naglowki
                Footer(raport, 92); // Stopki

                // The same Tabl(0) call supplies both TOrder and TKumul, which SqlSorti then takes
                // together with the name "t".
                TOrder = Tabl(0);
                TKumul = Tabl(0);
                SqlSorti("t", TOrder, TKumul);
            }
        /// <summary>
        /// Prints p1 and t[0], t[1] into the three "p01" cells, then increments p1. For example,
        /// the third call prints 3 and leaves p1 at 4.
        /// </summary>
        public void A01()
        	{
                DruP("p01",  p1,
                             t[0],
                             t[1]);
                p1 = p1 + 1;

		    }
        /// <summary>
        /// Only sets x to 1.
        /// </summary>
        public void A99()
        	{
                x = 1;
            }
		/// <summary>
		/// Each Rtf call adds one cell to the named row layout, so calls sharing a name give that
		/// row's columns in order. The "x" rows use widths 37, 5 and 43 with CourierNew10, and the
		/// "p" rows use widths 4, 7 and 52 with CourierNew9.
		/// </summary>
		public override void Init()
			{
			    Rtf("x00", "37X", Fonts.CourierNew10, Alignment.TopCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			    Rtf("x00",  "5X", Fonts.CourierNew10, Alignment.TopCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			    Rtf("x00", "43X", Fonts.CourierNew10, Alignment.TopCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

			    Rtf("x01", "37X", Fonts.CourierNew10, Alignment.TopLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			    Rtf("x01",  "5X", Fonts.CourierNew10, Alignment.TopLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray,  KnownColor.White);
			    Rtf("x01", "43X", Fonts.CourierNew10, Alignment.TopLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

			    // "x02" and "x03" differ only in the third cell's alignment, centre for "x02" and
			    // right for "x03".
			    Rtf("x02", "37X", Fonts.CourierNew10, Alignment.TopRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			    Rtf("x02",  "5X", Fonts.CourierNew10, Alignment.TopLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			    Rtf("x02", "43X", Fonts.CourierNew10, Alignment.TopCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

			    Rtf("x03", "37X", Fonts.CourierNew10, Alignment.TopRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			    Rtf("x03",  "5X", Fonts.CourierNew10, Alignment.TopLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			    Rtf("x03", "43X", Fonts.CourierNew10, Alignment.TopRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

			    // "x04" is the only "x" layout whose cells pass false for the boolean argument.
			    Rtf("x04", "37X", Fonts.CourierNew10, Alignment.TopRight, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			    Rtf("x04",  "5X", Fonts.CourierNew10, Alignment.TopCenter, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			    Rtf("x04", "43X", Fonts.CourierNew10, Alignment.TopCenter, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

			    Rtf("p21",  "4X", Fonts.CourierNew9, Alignment.TopLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			    Rtf("p21",  "7X", Fonts.CourierNew9, Alignment.TopLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			    Rtf("p21", "52X", Fonts.CourierNew9, Alignment.TopLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

			    Rtf("p00",  "4X", Fonts.CourierNew9, Alignment.TopCenter, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
			    Rtf("p00",  "7X", Fonts.CourierNew9, Alignment.TopCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			    Rtf("p00", "52X", Fonts.CourierNew9, Alignment.TopCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White);

			    // "p01" is the row A01 prints, with the first cell right-aligned under the 4 wide
			    // "Lp." heading.
			    Rtf("p01",  "4X", Fonts.CourierNew9, Alignment.TopRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			    Rtf("p01",  "7X", Fonts.CourierNew9, Alignment.TopLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			    Rtf("p01", "52X", Fonts.CourierNew9, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);





			    SeparatorBeforeFirstColumn("x04", false);

			    FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			    TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
			    BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);

			    FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			    FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);

			    FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			    BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);

			    SeparatorBeforeFirstColumn("p00", false);

			    // "p01" and "p21" get identical FormatRow, TopBorder and BottomBorder settings, so
			    // heading and data rows are framed alike.
			    FormatRow("p01", 4, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
			    TopBorder("p01", 0, 3, 0, 3, KnownColor.Black);
			    BottomBorder("p01", 0, 3, 1, 3, 0, KnownColor.Black);

			    FormatRow("p21", 4, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
			    TopBorder("p21", 0, 3, 0, 3, KnownColor.Black);
			    BottomBorder("p21", 0, 3, 1, 3, 0, KnownColor.Black);
			}
        }
    }
