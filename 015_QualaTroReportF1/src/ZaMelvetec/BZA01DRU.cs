/*
 * Builds a report that lists one row per record from the query in A90, with a running number in
 * front of each row. A00 sets the shared fields, opens the query, prints the header once by hand,
 * hands the header and footer to the base class, and sorts into t. A01 writes one numbered row
 * from t. Init defines the RTF column layout and borders for every row style that the Dru calls
 * use. pocz_rap and kon_rap hold the start and end captions, and their values depend on the order
 * of steps in A00.
 */
using System.Drawing;
using System.Runtime.CompilerServices;
using QualaTro.Algor;
using Microsoft.CSharp.RuntimeBinder;

namespace QualaTro.Report.F1.ZaMelvetec
{
    /// <summary>
    /// Report class; the printing, SQL and layout helpers it calls come from ReportBase.
    /// </summary>
    public class BZA01DRU : ReportBase
    {
        /// <summary>
        /// Sets s1 to the query text and opens it, so A00 must call this before the header and the
        /// sort.
        /// </summary>
        public void A90()
        {
            // The CASE labels nummr 'M' and 'R' and has no ELSE, so any other code gives NULL in
            // numeracja. The output columns come in the order rejestr, sd, nazwa, numeracja,
            // dni_plat, which sets the indexes A01 uses.
            s1 = @"
            	SELECT
            			rejestr as rejestr,
            			sd as sd,
            			nazwa as nazwa,
            			case when xxx.nummr='M' then 'Miesięczna'
            			when nummr='R' then 'Roczna'  end			as numeracja,
            			dnitp as dni_plat
            	FROM :select
            ";
            SqlSetCommand(s1);
            // Opens the command just set with index 0 and no parameters.
            this.SqlOpenQuery(0, null);
        }

        /// <summary>
        /// Sets the report flags and title, then prints the page header: the start caption, a line
        /// move, and two title rows.
        /// </summary>
        public void A91()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Rejestry zakupu";
            raport_selekcja = true;
            raport_nazwa_rm1 = "";
            raport_nazwa_rm2 = "";
            // Runs the named algorithm with argument 0 before any header row is printed.
            this.RunAlgor("NAGLOWEK0", 0);
            // Prints whatever pocz_rap holds, which is "Poczatek raportu" when A00 calls this and
            // an empty string on any later call.
            this.DruP("p07", pocz_rap);
            this.LineMove(1, 2);
            // p01 and p02 each pass five values, one for each of the five columns Init defines for
            // these styles, and together they form a two-line column heading.
            this.DruP("p01", "Lp.", "Nazwa", "Symbol", "Opis", "Dni term.");
            this.DruP("p02", " ", "rejestru", "dowodu", " ", "płatności");
        }

        /// <summary>
        /// Prints the end caption in style p08; kon_rap is "Koniec raportu" only once A00 has
        /// finished, and an empty string before that.
        /// </summary>
        public void A92()
        {
            this.DruP("p08", kon_rap);
        }

        /// <summary>
        /// Sets up the report in a fixed order. The query is opened, then the header is printed
        /// while selekcja is true, then the header and footer are registered, then the sort runs,
        /// and only after that is the end caption set.
        /// </summary>
        public void A00()
        {
            // The row counter starts at 1, so the first row A01 prints is numbered 1.
            p1 = 1;
            pocz_rap = "Poczatek raportu";
            kon_rap = "";
            raport = "BZA01DRU";
            A90();
            this.selekcja = true;
            // selekcja is true only around this one header call and is reset right after it.
            A91();
            this.selekcja = false;
            // Passes the report name with 91 and 92, the same numbers that appear in the names A91
            // and A92.
            this.Header(raport, 91);
            this.Footer(raport, 92);
            // Clearing the start caption here means any later call to A91 prints an empty p07 row.
            pocz_rap = "";
            // Both lists hold only column 0, which SqlSorti receives as its order and accumulation
            // lists.
            TOrder = Tabl(new object[] { 0 });
            TKumul = Tabl(new object[] { 0 });
            // Sorts into the field named "t", the same name A01 reads its row values from.
            this.SqlSorti("t", TOrder, TKumul);
            kon_rap = "Koniec raportu";
        }

        /// <summary>
        /// Prints one detail row and then advances the counter, so rows are numbered 1, 2, 3 and so
        /// on. t[3], the numeracja label, is skipped: the columns used are t[0] rejestr, t[1] sd,
        /// t[2] nazwa and t[4] dni_plat.
        /// </summary>
        public void A01()
        {
            this.DruP("p03", p1, t[0], t[1], t[2], t[4]);
            p1 = p1 + 1;
        }

        /// <summary>
        /// Each Rtf call adds a column to the named row style, giving its width, font, alignment, a
        /// flag and three colours. Each p01 to p04 style has five columns with widths 4, 6, 8, 35
        /// and 8, adding up to 61. Each x style has three columns adding up to 85.
        /// </summary>
        public override void Init()
        {
            this.Rtf("x00", "37X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x00", "5X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x00", "43X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x01", "37X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x01", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x01", "43X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x02", "37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x02", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x02", "43X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x03", "37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x03", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x03", "43X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x04 differs from x00 to x03 in that its flag is false.
            this.Rtf("x04", "37X", Fonts.CourierNew10, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x04", "5X", Fonts.CourierNew10, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x04", "43X", Fonts.CourierNew10, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("p00", "4X", Fonts.Arial9, Alignment.Left, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "6X", Fonts.Arial9, Alignment.Left, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            // p00 gets two columns of width 8, one aligned left and one aligned right.
            this.Rtf("p00", "8X", Fonts.Arial9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "35X", Fonts.Arial9, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "8X", Fonts.Arial9, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p01", "4X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "6X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "8X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "35X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "8X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "4X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "6X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "8X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "35X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "8X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p03 matches p01 and p02 except that the 35-wide fourth column, which holds t[2] in
            // A01, is aligned left rather than centred.
            this.Rtf("p03", "4X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "6X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "8X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "35X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "8X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "4X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "6X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "8X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "35X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // In p04 only the last column is aligned right.
            this.Rtf("p04", "8X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p07", "10X", Fonts.Arial9, Alignment.Left, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            this.Rtf("p07", "1X", Fonts.Arial9, Alignment.Center, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            // default(Alignment) is the enum's zero value, applied to the third and fourth columns
            // of both p07 and p08.
            this.Rtf("p07", "18X", Fonts.Arial9, default(Alignment), false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            this.Rtf("p07", "3X", Fonts.Arial9, default(Alignment), false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            this.Rtf("p07", "3X", Fonts.Arial9, Alignment.Center, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            this.Rtf("p08", "10X", Fonts.Arial9, Alignment.Left, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            this.Rtf("p08", "1X", Fonts.Arial9, Alignment.Center, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            this.Rtf("p08", "18X", Fonts.Arial9, default(Alignment), false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            this.Rtf("p08", "3X", Fonts.Arial9, default(Alignment), false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            this.Rtf("p08", "3X", Fonts.Arial9, Alignment.Center, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            // l00 and l01 use two columns with widths 22 and 31.
            this.Rtf("l00", "22X", Fonts.Arial9, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("l00", "31X", Fonts.Arial9, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("l01", "22X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("l01", "31X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // x01 and x04 get both top and bottom borders, while x02 and x03 get only a FormatRow
            // call.
            this.SeparatorBeforeFirstColumn("x04", false);
            this.FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            this.TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            this.BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            this.FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            this.FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            this.FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            this.BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            this.SeparatorBeforeFirstColumn("p00", false);
            this.SeparatorBeforeFirstColumn("p07", false);
            this.SeparatorBeforeFirstColumn("p08", false);
            this.SeparatorBeforeFirstColumn("l01", false);
            // p01 to p04 get the same border calls, but p01 uses 2 as its first FormatRow argument
            // where the others use 1.
            this.FormatRow("p01", 2, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            this.TopBorder("p01", 0, 5, 0, 3, KnownColor.Black);
            this.BottomBorder("p01", 0, 5, 0, 3, 0, KnownColor.Black);
            this.FormatRow("p02", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            this.TopBorder("p02", 0, 5, 0, 3, KnownColor.Black);
            this.BottomBorder("p02", 0, 5, 0, 3, 0, KnownColor.Black);
            this.FormatRow("p03", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            this.TopBorder("p03", 0, 5, 0, 3, KnownColor.Black);
            this.BottomBorder("p03", 0, 5, 0, 3, 0, KnownColor.Black);
            this.FormatRow("p04", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            this.TopBorder("p04", 0, 5, 0, 3, KnownColor.Black);
            this.BottomBorder("p04", 0, 5, 0, 3, 0, KnownColor.Black);
            // l01 is given row formatting but no borders.
            this.FormatRow("l01", 0, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
        }
    }
}
