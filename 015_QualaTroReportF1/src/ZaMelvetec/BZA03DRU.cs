/*
 * Prints a numbered list of posting standards. A90 runs one query whose first column turns the
 * one-letter codes M, Z, S and T into module names, and keeps what ReadSelect(0) returns in Nagl
 * for the title. A00 sets the shared counter and texts, calls A90 and then A91 to print the title
 * block and a two-line column heading, passes 91 and 92 to Header and Footer, and sets up sorting
 * through SqlSorti. A01 prints one numbered data row per call, A92 prints the closing text, and
 * Init defines the cells, fonts, colours and borders of every row style the DruP calls name.
 */
using System.Drawing;
using QualaTro.Algor;
namespace QualaTro.Report.F1.ZaMelvetec
{
    public class BZA03DRU : ReportBase
    {
        /// <summary>
        /// Must run before A91, which builds the report title from Nagl[0]; Nagl holds whatever
        /// ReadSelect(0) returns once the query is open.
        /// </summary>
        public void A90()
        {
            // The CASE has no ELSE, so any modul value other than M, Z, S or T comes back as NULL.
            // The row source is the :select token rather than a named table, and the tabs and
            // CRLFs reach SqlSetCommand exactly as written.
            s1 =
            "select" +
            "\r\n" +
            "            \tcase when xxx.modul='M' then 'Magazyn'" +
            "\r\n" +
            "            \t\twhen xxx.modul='Z' then 'Zakup'" +
            "\r\n" +
            "            \t\twhen xxx.modul='S' then 'Sprzedaż'" +
            "\r\n" +
            "            \t\twhen xxx.modul='T' then 'Środki trwałe'" +
            "\r\n" +
            "            \t\tend \t\t\t\t\t\t\t\t\tas modul," +
            "\r\n" +
            "            \txxx.tdekr      \t \t\t \t\t\t\tas rejestr," +
            "\r\n" +
            "            \txxx.ldekr\t\t\t\t\t\t\t\t\tas wariant," +
            "\r\n" +
            "            \txxx.opis\t\t\t\t\t\t\t\t\tas opis" +
            "\r\n" +
            "            \t\tfrom :select" +
            "\r\n" +
            "            "
            ;
            // The order matters: the command text is set, then the query is opened, then its
            // result is read.
            SqlSetCommand(s1);
            SqlOpenQuery();
            Nagl = ReadSelect(0);
        }

        public void A91()
        {
            raport_strona = true;
            raport_move = true;
            // If Nagl[0] is null, C# string concatenation leaves only the fixed text with its
            // trailing space.
            raport_nazwa = "Opis standardów dekretacji " + Nagl[0];
            raport_selekcja = true;
            raport_nazwa_rm1 = "";
            raport_nazwa_rm2 = "";
            // Every raport_ field above is assigned before RunAlgor("NAGLOWEK0") runs.
            RunAlgor("NAGLOWEK0");
            // pocz_rap still holds "Poczatek raportu" here, because A00 clears it only after this
            // method returns.
            DruP("p07", pocz_rap);
            LineMove(1, 2);
            // The heading takes two rows. p02 puts "dowodu" under "Id" so it reads "Id dowodu",
            // and fills the other cells with a space so both rows pass four values, one for each
            // of the four cells Init gives p01 and p02.
            DruP("p01", "Lp.", "Id", "Wariant", "Opis");
            DruP("p02", " ", "dowodu", " ", " ");
        }

        public void A92()
        {
            // Prints whatever kon_rap holds at call time: an empty string while A00 is still
            // running, "Koniec raportu" once A00 has finished.
            DruP("p08", kon_rap);
        }
        public void A00()
        {
            // p1 starts at 1, so the first row A01 prints is numbered 1.
            p1 = 1;
            pocz_rap = "Poczatek raportu";
            kon_rap = "";
            raport = "BZA03DRU";
            // A90 has to come first because A91 builds the title from Nagl[0], which A90 fills.
            A90();
            // selekcja is true only for the direct call to A91 and is reset right after it.
            selekcja = true;
            A91();
            selekcja = false;
            // 91 and 92 are the same numbers as the methods A91 and A92 of this class.
            Header(raport, 91);
            Footer(raport, 92);
            // Cleared after the first heading is printed, so any later read of pocz_rap gets an
            // empty string.
            pocz_rap = "";
            // TOrder and TKumul each come from their own Tabl(0) call and are passed to SqlSorti
            // under the name "t"; A01 reads its row values through t.
            TOrder = Tabl(0);
            TKumul = Tabl(0);
            SqlSorti("t", TOrder, TKumul);
            kon_rap = "Koniec raportu";
        }

        public void A01()
        {
            // The four values line up with the heading columns Lp., Id dowodu, Wariant and Opis.
            // p1 is raised only after printing, so after three rows it holds 4.
            DruP("p03", p1, t[1], t[2], t[3]);
            p1 = p1 + 1;
        }

        public override void Init()
        {
            // Rtf calls are grouped by row name. x00 to x04 each get three widths (37X, 5X, 43X),
            // p00 to p04 get four (4X, 7X, 8X, 49X), and p07 and p08 get five. The four p widths
            // match the four values that the DruP calls for p01, p02 and p03 pass.
            Rtf("x00", "37X", Fonts.CourierNew10, Alignment.Justify, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "5X", Fonts.CourierNew10, Alignment.Justify, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "43X", Fonts.CourierNew10, Alignment.Justify, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "5X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "43X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "37X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "5X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "43X", Fonts.CourierNew10, Alignment.Justify, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "37X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "5X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "43X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "37X", Fonts.CourierNew10, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "5X", Fonts.CourierNew10, Alignment.Justify, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "43X", Fonts.CourierNew10, Alignment.Justify, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("p00", "4X", Fonts.Arial9, Alignment.Justify, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "7X", Fonts.Arial9, Alignment.Justify, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "8X", Fonts.Arial9, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "49X", Fonts.Arial9, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "4X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "7X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "8X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "49X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "4X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "7X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "8X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "49X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p03 is the style A01 prints data with: the number, Id and Wariant cells are right
            // aligned, while the Opis cell is justified.
            Rtf("p03", "4X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "7X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "8X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "49X", Fonts.Arial9, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "4X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "7X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "8X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "49X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p07 and p08 get the same five cells and CadetBlue colours, so the opening line
            // printed by A91 and the closing line printed by A92 share one layout.
            Rtf("p07", "10X", Fonts.Arial9, Alignment.Justify, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p07", "1X", Fonts.Arial9, Alignment.Right, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p07", "18X", Fonts.Arial9, Alignment.Center, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p07", "3X", Fonts.Arial9, Alignment.Center, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p07", "3X", Fonts.Arial9, Alignment.Right, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p08", "10X", Fonts.Arial9, Alignment.Justify, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p08", "1X", Fonts.Arial9, Alignment.Right, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p08", "18X", Fonts.Arial9, Alignment.Center, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p08", "3X", Fonts.Arial9, Alignment.Center, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p08", "3X", Fonts.Arial9, Alignment.Right, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            SeparatorBeforeFirstColumn("x04", false);
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            SeparatorBeforeFirstColumn("p00", false);
            SeparatorBeforeFirstColumn("p07", false);
            SeparatorBeforeFirstColumn("p08", false);
            // p01 gets 2 as its first FormatRow value where p02 to p04 get 1; otherwise the four p
            // rows share the same font, colour and border calls.
            FormatRow("p01", 2, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p01", 0, 4, 0, 3, KnownColor.Black);
            BottomBorder("p01", 0, 4, 0, 3, 0, KnownColor.Black);
            FormatRow("p02", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p02", 0, 4, 0, 3, KnownColor.Black);
            BottomBorder("p02", 0, 4, 0, 3, 0, KnownColor.Black);
            FormatRow("p03", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p03", 0, 4, 0, 3, KnownColor.Black);
            BottomBorder("p03", 0, 4, 0, 3, 0, KnownColor.Black);
            FormatRow("p04", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p04", 0, 4, 0, 3, KnownColor.Black);
            BottomBorder("p04", 0, 4, 0, 3, 0, KnownColor.Black);
        }
    }
}
