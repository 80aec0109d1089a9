/*
 * Prints a waste-collection route sheet for one haul record. A SQL query joins the haul, its route
 * and its numbered pickup lines, and each printed row shows the customer name, the pickup street
 * and the counts for three container sizes. A00 drives the run: it calls RunAlgor and Header with
 * 90 and 91, the numbers that end A90 (query) and A91 (page header), then passes SqlSorti the name
 * t, the array A01 reads by position. Init declares the column layout of every row style that DruP
 * fills, so the number of values passed for a style must match its columns. A framed notice is
 * drawn below the print position left after the rows.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.B1.ProtokolZgk
{
    public class SR07DRU : ReportBase
    {
        public void A90()
        {
            // The inner joins mean a haul with no route or no pickup lines gives no rows at all,
            // while the LEFT JOINs keep every pickup line even when no customer matches.
            // kontr_perso is matched only when its kp equals the line's zlepr. kontr then joins
            // only for kp 'K', and ka_perso only for 'P' or 'Z', so a line with zlepr 'K' gets a
            // kontr row and no ka_perso row. A01 reads this select list by position counted from
            // zero, so inserting or moving a column shifts t[1], t[8] and the rest.
            s1 = @"
            	SELECT
            			w.numer,
            			w.data,
            			w.nr_rejestracyjny,
            			sl.numer,
            			sl.cykl,
            			s.lporz,
            			skrot as nazwa_kontr,
            			s.ulica_odb,
            			s.ilosc1,
            			s.cena1,
            			s.ilosc2,
            			s.cena2,
            			s.ilosc3,
            			s.cena3
            	FROM zallelor_wywoz w
            	JOIN sl_trasa sl ON sl.id = w.id_sl_trasa
            	JOIN zallelor_wywoz_spec s ON s.id_zallelor_wywoz = w.id
            	LEFT JOIN kontr_perso k_p ON k_p.id = s.id_kontr_perso AND  k_p.kp::text = s.zlepr
                 LEFT JOIN kontr kon ON kon.id = k_p.id_kontr AND  k_p.kp::text = 'K'::text
                 LEFT JOIN ka_perso per ON per.id = k_p.id_perso AND (k_p.kp::text = 'P'::text OR k_p.kp::text = 'Z'::text)
            	WHERE w.id = :SR07.id
            	ORDER BY s.lporz
            	";

            // The command text has to be set before the query is opened.
            SqlSetCommand(s1);
            SqlOpenQuery(0);
        }

        public void A91()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "";
            raport_nazwa_rm1 = "";
            raport_nazwa_rm2 = "";
            raport_selekcja = true;

            // The shared header runs while raport_selekcja is set, and selekcja is cleared only
            // after it.
            RunAlgor("NAGLOWEK0");
            selekcja = false;

            LineMove(1, 10);

            // Two header rows: p21 holds the captions and the container sizes of the three
            // quantity columns, and p22 adds a second caption line under Nazwa. Each row passes
            // six values to fill the six columns that Init gives both styles.
            DruP("p21", "Lp.", "Nazwa          ", "Ulica odbioru", "120 l", "240 l", "1,1 m3");
            DruP("p22", "   ", "Nazwisko i imię", "             ", "     ", "     ", "      ");
        }

        public void A00()
        {
            selekcja = true;
            RunAlgor(raportShort, 90);
            Header(raportShort, 91);

            // Both tables come from Tabl(0) and are handed to SqlSorti together with the array
            // name t that A01 reads.
            TOrder = Tabl(0);
            TKumul = Tabl(0);

            SqlSorti("t", TOrder, TKumul);

            // The notice frame starts 10 units below the position left after the rows, so it moves
            // down as more rows print.
            y = GetPosY() + 10;
            // The two rectangles form a double frame. The inner one is inset by 1 on every side,
            // giving x 14 to 15, y to y+1, width 180 to 178 and height 20 to 18.
            Draw("REC", 14, y, 180, 20, 0, 0, 0, 1);
            Draw("REC", 15, y + 1, 178, 18, 0, 0, 0, 1);
            // The three lines start at y+2 and step by 5, landing at y+2, y+7 and y+12, inside the
            // 20-unit frame. They say pickups follow the schedule on the route card, listed
            // positions are cyclic, missed ones are to be struck out and extra ones written in.
            Draw("STR", "Wywóz odbywa się zgodnie z harmonogramem wypisanym na karcie drogowej,", "Courier New", 10, 1, 0, 0, 0, 25, y + 2, 0);
            y += 5;
            Draw("STR", "powyższe pozycje 'ustalone' są jako cykliczne, pozycje niezrealizowane", "Courier New", 10, 1, 0, 0, 0, 25, y + 2, 0);
            y += 5;
            Draw("STR", "należy wykreślić, natomiast pozycje dodatkowe dopisać.", "Courier New", 10, 1, 0, 0, 0, 25, y + 2, 0);
        }

        public void A01()
        {
            // t[4] is sl.cykl, drawn at a fixed spot near the top rather than at the row's print
            // position.
            Draw("STR", t[4],
                "Verdana", 12, 1, 0, 0, 0, 90, 25, 0);
            
            Draw("STR", "      Data :", 
                "Courier New", 9, 0, 0, 0, 0, 10, 30, 0);
            // t[1] is w.data, printed as day.month.year followed by r.
            Draw("STR", Format(t[1], "dd.MM.yyyy") + " r.",
                "Courier New", 9, 1, 0, 0, 0, 40, 30, 0);
            Draw("STR", "Śmieciarka :",
                "Courier New", 9, 0, 0, 0, 0, 10, 35, 0);
            // t[2] is the vehicle registration number, printed beside the Śmieciarka label.
            Draw("STR", t[2],
                "Courier New", 9, 1, 0, 0, 0, 40, 35, 0);

            // The six values fill the six p01 columns: lporz, name and street, then ilosc1, ilosc2
            // and ilosc3 from t[8], t[10] and t[12]. The prices at t[9], t[11] and t[13] are not
            // printed.
            DruP("p01", t[5], t[6],
                t[7], t[8], t[10], t[12]);
        }

        public override void Init()
        {
            // Repeated Rtf calls with one style name define that style's columns from left to
            // right. Each x00 to x04 style gets three columns of widths 37, 5 and 43, differing
            // only in alignment and, for x04, the flag.
            Rtf("x00", "37X", Fonts.CourierNew10, Alignment.MiddleLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "5X", Fonts.CourierNew10, Alignment.MiddleLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "43X", Fonts.CourierNew10, Alignment.MiddleLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "37X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "5X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "43X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "37X", Fonts.CourierNew10, Alignment.MiddleRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "5X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "43X", Fonts.CourierNew10, Alignment.MiddleLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "37X", Fonts.CourierNew10, Alignment.MiddleRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "5X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "43X", Fonts.CourierNew10, Alignment.MiddleRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "37X", Fonts.CourierNew10, Alignment.MiddleRight, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "5X", Fonts.CourierNew10, Alignment.MiddleLeft, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "43X", Fonts.CourierNew10, Alignment.MiddleLeft, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // p21 and p22 share the widths 3, 33, 33, 6, 6, 6, one column per caption passed in
            // A91.
            Rtf("p21", "3X", Fonts.Arial10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "33X", Fonts.Arial10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "33X", Fonts.Arial10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "6X", Fonts.Arial10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "6X", Fonts.Arial10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "6X", Fonts.Arial10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "3X", Fonts.Arial10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "33X", Fonts.Arial10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "33X", Fonts.Arial10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "6X", Fonts.Arial10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "6X", Fonts.Arial10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "6X", Fonts.Arial10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "3X", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "32X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "32X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "6X", Fonts.Arial9, Alignment.None, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "6X", Fonts.Arial9, Alignment.None, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "6X", Fonts.Arial9, Alignment.None, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            // The p01 data row has text columns for lporz, name and street, then three quantity
            // columns. Their mask has a blank third section, so in the usual
            // positive;negative;zero layout a zero count prints as empty.
            Rtf("p01", "3X", Fonts.Arial10, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "33X", Fonts.Arial10, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "33X", Fonts.Arial10, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "{### ##;-### ##; }", Fonts.Arial10, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "{### ##;-### ##; }", Fonts.Arial10, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "{### ##;-### ##; }", Fonts.Arial10, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // P01 repeats the p01 column layout under a capitalised name.
            Rtf("P01", "3X", Fonts.Arial10, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "33X", Fonts.Arial10, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "33X", Fonts.Arial10, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "{### ##;-### ##; }", Fonts.Arial10, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "{### ##;-### ##; }", Fonts.Arial10, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "{### ##;-### ##; }", Fonts.Arial10, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rozmiar(0, 0);
            MarginesInit(1, 5, 5, 2);
            Skala(1, 100);

            SeparatorBeforeFirstColumn("x04");

            // These calls style row names that were already given columns above, with x01 and x04
            // also receiving borders.
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);

            FormatRow("p01", 1, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("P01", 0, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p21", 2, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p22", 1, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
            // p01, P01, p21 and p22 get identical black top and bottom border calls, so the header
            // and data rows share the same rules.
            TopBorder("p01", 0, 6, 0, 4, KnownColor.Black);
            BottomBorder("p01", 0, 6, 1, 4, 0, KnownColor.Black);
            TopBorder("P01", 0, 6, 0, 4, KnownColor.Black);
            BottomBorder("P01", 0, 6, 1, 4, 0, KnownColor.Black);
            TopBorder("p21", 0, 6, 0, 4, KnownColor.Black);
            BottomBorder("p21", 0, 6, 1, 4, 0, KnownColor.Black);
            TopBorder("p22", 0, 6, 0, 4, KnownColor.Black);
            BottomBorder("p22", 0, 6, 1, 4, 0, KnownColor.Black);
        }
    }
}
