/*
 * Produces a list of people with their positions: A90 queries the person table left-joined to the
 * position table, A91 sets the report's title flags and prints a column-heading row, and A01
 * prints one numbered row per record. A00 drives the run by resetting the counter p1, calling
 * RunAlgor with this report's name and steps 90 and 91 (the numbers of A90 and A91), attaching
 * header and footer, and handing the row array t to SqlSorti. Init defines the cell layouts that
 * the DruP calls refer to by style name.
 */
using QualaTro.Algor;
using System.Drawing;

namespace QualaTro.Report.W1.WpMelvetec {
    public class WS01DRU : ReportBase {

        /// <summary>
        /// Builds and opens the query whose columns A01 reads by position, so reordering the SELECT
        /// list shifts t[0], t[1], t[2] and t[5].
        /// </summary>
        public void A90() {
            // The LEFT JOIN keeps people with no matching position, whose nazwa then comes back
            // null; ORDER BY zlepr, osoba fixes the order that the running numbers follow.
            s1 = @"
            	SELECT	zlepr,
            			osoba,
            			opis,
            			pesel,
            			kategoria,
            			nazwa,
            			opis_dod
            	FROM wp_osoby
            	LEFT JOIN ka_stanowiska stan ON stan.id = id_ka_stanowiska
            	ORDER BY zlepr, osoba
            	";
            SqlSetCommand(s1);

            SqlOpenQuery(0);

        }

        public void A91() {

            // The flags and names set here are read by the shared heading step that
            // RunAlgor("NAGLOWEK0", 0) runs next, so they must be set before that call.
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Użytkownicy wyposażenia";
            raport_selekcja = true;
            raport_nazwa_rm1 = "";
            raport_nazwa_rm2 = "";

            RunAlgor("NAGLOWEK0", 0);

            // The four titles line up with the four p21 cells from Init and with the four values
            // A01 prints into p01.
            DruP("p21", "Lp.", "Numer", "Imię i nazwisko", "Stanowisko");            
        }

        public void A00() {

            // Running row number; A01 prints it and then increments it, so the third record shows
            // 3.
            p1 = 1;

            raport = "WS01DRU";

            // The query has to be open before the heading and row passes read from it.
            RunAlgor(raport, 90);
            // selekcja is true only while step 91 runs and is reset right after.
            selekcja = true;

            RunAlgor(raport, 91);
            selekcja = false;
            
            Header(raport, 91);
            Footer(raport, 92);

            TOrder = Tabl(0);
            TKumul = Tabl(0);

            // Rows are handed over through the array t, which A01 indexes.
            SqlSorti("t", TOrder, TKumul);
        }

        /// <summary>
        /// Prints one record: the row number, zlepr and osoba joined as text (the "" forces string
        /// concatenation, so 12 and 7 give "127" rather than 19), opis, and nazwa.
        /// </summary>
        public void A01() {
            DruP("p01", p1, t[0]+""+t[1], t[2], t[5]);

            p1 = p1 + 1;
        }

        public override void Init() {

            // Styles x00 to x04 each have three cells of widths 37X, 5X and 43X and differ mainly
            // in alignment; the boolean after alignment is false only in x04.
            Rtf("x00", "37X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "5X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "43X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            Rtf("x01", "37X", Fonts.CourierNew10, Alignment.MiddleLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "5X", Fonts.CourierNew10, Alignment.MiddleLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "43X", Fonts.CourierNew10, Alignment.MiddleLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            Rtf("x02", "37X", Fonts.CourierNew10, Alignment.MiddleRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "5X", Fonts.CourierNew10, Alignment.MiddleLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "43X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            Rtf("x03", "37X", Fonts.CourierNew10, Alignment.MiddleRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "5X", Fonts.CourierNew10, Alignment.MiddleLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "43X", Fonts.CourierNew10, Alignment.MiddleRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            Rtf("x04", "37X", Fonts.CourierNew10, Alignment.MiddleRight, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "5X", Fonts.CourierNew10, Alignment.MiddleCenter, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "43X", Fonts.CourierNew10, Alignment.MiddleCenter, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // The p21 heading style and the p01 data style use the same widths, 4X, 7X, 44X and
            // 35X, so headings stay above their values.
            Rtf("p21", "4X", Fonts.CourierNew9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "7X", Fonts.CourierNew9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "44X", Fonts.CourierNew9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "35X", Fonts.CourierNew9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p00", "4X", Fonts.CourierNew9, Alignment.MiddleCenter, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "7X", Fonts.CourierNew9, Alignment.MiddleCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "44X", Fonts.CourierNew9, Alignment.MiddleCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "35X", Fonts.CourierNew9, Alignment.MiddleCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White);

            Rtf("p01", "4X", Fonts.CourierNew9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "7X", Fonts.CourierNew9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "44X", Fonts.CourierNew9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "35X", Fonts.CourierNew9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // Row formatting and borders are applied to styles whose cells are already defined
            // above.
            SeparatorBeforeFirstColumn("x04", false);
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);

            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);

            SeparatorBeforeFirstColumn("p00", false);

            // p01 and p21 get identical row formatting and borders, so heading and data rows look
            // alike.
            FormatRow("p01", 4, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p01", 0, 4, 0, 3, KnownColor.Black);
            BottomBorder("p01", 0, 4, 1, 3, 0, KnownColor.Black);

            FormatRow("p21", 4, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p21", 0, 4, 0, 3, KnownColor.Black);
            BottomBorder("p21", 0, 4, 1, 3, 0, KnownColor.Black);
        }
    }
}
