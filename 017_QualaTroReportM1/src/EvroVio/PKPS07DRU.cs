/*
 * Builds a price list report from zallelor_cennik entries whose start date is not in the future,
 * one printed row per entry, with a marker on keys that appear more than once. A00 drives the run:
 * it registers the column labels, then passes the numbers 90, 91 and 92 to RunAlgor, Header and
 * Footer, which match the query method A90, the heading method A91 and the footer method A92. The
 * query rows are read by A01 from the array t, whose indexes follow the select list of A90. Init
 * sets column formats and borders for the row templates p00 to p03, p07 and p08 that DruP prints
 * into.
 */
using QualaTro.Algor;
using System.Drawing;

namespace QualaTro.Report.M1.EvroVio
{
    public class PKPS07DRU : ReportBase
    {

        /// <summary>
        /// A01 reads the select list by position: date 0, zlepr 1, nip 2, skrot 3, vehicle labels 4
        /// and 5, price number 6, effective-hour price 8, standstill price 10, ilosc 16. In
        /// PostgreSQL a NULL operand of || makes the whole label NULL, so a row with no vehicle B
        /// gets a NULL nr_boczny_b. The sort pads the price number to five digits, so 7 becomes
        /// 00007 and comes before 12 as 00012, and puts the newest data_od first within a key.
        /// </summary>
        public void A90()
        {
            // Counts rows in zallelor_cennik per customer person, vehicle A, vehicle B and price
            // number. A count above 1 means the entry exists more than once, and A01 flags it.
            // Missing vehicle B or price number is coalesced to 0 on both sides so those keys
            // still match. Rows with no match get ilosc 0.
            s1 = @"
            	SELECT
            		xxx.data_od,
            		xxx.zlepr,
            		kon.nip,
            		kon.skrot,
            		urz_a.nr_rejestracyjny||'  '||urz_a.nr_boczny::text||'  '||urz_a.opis as nr_boczny_a,
            		urz_b.nr_rejestracyjny||'  '||urz_b.nr_boczny::text||'  '||urz_b.opis as nr_boczny_b,
            		xxx.rozn_dn as nr_ceny,
            		xxx.opis,
            		xxx.cena_efekt,
            		xxx.cena_przejazd,
            		xxx.cena_postoj,
            		xxx.cena_konwoj,
            		xxx.cena_jedn,
            		xxx.cena_dod_1,
            		xxx.cena_dod_2,
            		xxx.cena_dod_3,
            		coalesce(x.ilosc,0) as ilosc
            	FROM :select
            	LEFT JOIN kontr_perso kp ON kp.id=xxx.id_kontr_perso
            	LEFT JOIN kontr kon ON kon.id=kp.id_kontr
            	LEFT JOIN zallelor_slurz urz_a ON urz_a.id=xxx.id_zallelor_slurz
            	LEFT JOIN zallelor_slurz urz_b ON urz_b.id=xxx.id_zallelor_slurz2
            	LEFT JOIN ( select id_kontr_perso,id_zallelor_slurz,id_zallelor_slurz2,rozn_dn, count(1) as ilosc
                           from zallelor_cennik
                           group by id_kontr_perso,id_zallelor_slurz,id_zallelor_slurz2,rozn_dn
                           order by id_kontr_perso,id_zallelor_slurz,id_zallelor_slurz2,rozn_dn
                         ) x ON (xxx.id_kontr_perso,coalesce(xxx.id_zallelor_slurz,0),coalesce(xxx.id_zallelor_slurz2,0),coalesce(xxx.rozn_dn,0)) = (x.id_kontr_perso,coalesce(x.id_zallelor_slurz,0),coalesce(x.id_zallelor_slurz2,0),coalesce(x.rozn_dn,0))
            	WHERE data_od <=(SELECT now())
            	ORDER BY xxx.zlepr, xxx.id_kontr_perso, xxx.id_zallelor_slurz, xxx.id_zallelor_slurz2, lpad(xxx.rozn_dn::text,5,'0'), data_od DESC
            	";
            SqlSetCommand(s1);
            SqlOpenQuery();
        }

        public void A91()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Cennik";
            raport_selekcja = true;
            raport_nazwa_rm1 = "";
            raport_nazwa_rm2 = "";

            RunAlgor("NAGLOWEK1");
            // poc_rap holds the start text only on the run A00 makes before Header, so any later
            // run prints this line empty.
            DruP("p07",poc_rap);
            LineMove(1,2);
            // The two heading rows stack over the nine p03 columns: "Cena godz" above "efekt." and
            // an empty cell above "postój" name the two price columns, and the last empty cell
            // sits over the error marker.
            DruP(new string[]{"p01","Data od","NIP","Nazwa","Nr boczny A","Nr boczny B", "Nr  ", "Cena godz","","" });
            DruP(new string[]{"p02","       ","   ","     ","           ","           ","ceny","efekt.","postój","" });

        }

        public void A92()
        {
            // kon_rap stays empty while the rows print and gets the end text only after A00 has
            // finished the SqlSorti pass.
            DruP("p08",kon_rap);
        }

        public void A00()
        {
            // These labels are separate from the heading text that A91 prints.
            ColumnHide("p00", "Data od", true);
            ColumnHide("p01", "Nip", true);
            ColumnHide("p02", "Nazwa", true);
            ColumnHide("p03", "Nr boczny A", true);
            ColumnHide("p04", "Nr boczny B", true);
            ColumnHide("p05", "Nr ceny", true);
            ColumnHide("p06", "Cena godziny efektywnej", true);
            ColumnHide("p07", "Cena godziny postój", true);
            ColumnHide("p08", "Błędy", true);

            raport = "PKPS07DRU";
            // The query must run before the heading and footer are set up, and the heading runs
            // once here while poc_rap still holds the start text.
            RunAlgor(raport, 90);
            poc_rap = "Początek raportu";
            kon_rap = "";
            RunAlgor(raport, 91);
            Header(raport, 91);
            Footer(raport, 92);
            // Cleared so the start text is not repeated by any later run of A91.
            poc_rap = "";

            // Both tables come from Tabl(0) and go to SqlSorti with the name t, the array that A01
            // reads by column position.
            TOrder = Tabl(0);
            TKumul = Tabl(0);

            SqlSorti("t", TOrder, TKumul);

            kon_rap = "Koniec raportu";

        }

        public void A01()
        {
            // t[16] is ilosc from A90, so a count of 2 or more gives the marker, while 1, or the 0
            // of an unmatched row, gives an empty string.
            blad = t[16] > 1 ? "!!!" : "";
            // Zlepr and NIP share one printed cell, joined by a space, and of the price columns
            // only t[8] and t[10] are printed; t[7], t[9] and t[11] to t[15] are not shown.
            DruP("p03", t[0], t[1]+" "+t[2], t[3], t[4], t[5], t[6], t[8], t[10], blad);
        }

        public void A02()
        {
            p2 = 0;
        }

        public void A99()
        {
            x = 1;
        }



        public override void Init()
        {
            // Each template gets nine formats in the order DruP fills its values: a date pattern
            // first, then patterns such as 12X and 39X, and a final 2X cell for the marker; p00
            // draws in red.
            Rtf("p00", "Add.MM.yyyy", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "12X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "18X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "39X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "26X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "5X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "8X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "9X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "2X", Fonts.Arial8, Alignment.Normal, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p01", "Add.MM.yyyy", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "12X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "18X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "39X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "26X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "5X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "8X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "9X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "2X", Fonts.Arial8, Alignment.Normal, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p02", "Add.MM.yyyy", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "12X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "18X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "39X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "26X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "5X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "8X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "9X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "2X", Fonts.Arial8, Alignment.Normal, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p03", "Add.MM.yyyy", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "12X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "18X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "39X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "26X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "5X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The two p03 price columns use a positive, negative and zero section pattern whose
            // zero section is a single space, so a zero price prints blank.
            Rtf("p03", @"{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", @"{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "2X", Fonts.Arial8, Alignment.Normal, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            // The start and end lines each have one wide column for the text held in poc_rap and
            // kon_rap.
            Rtf("p07", "34X", Fonts.Arial9, Alignment.Left, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p08", "34X", Fonts.Arial9, Alignment.Left, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Orientacja(true);
            SeparatorBeforeFirstColumn("p07", false);
            SeparatorBeforeFirstColumn("p08", false);
            // The two heading rows and the data row share the same row font and the same top and
            // bottom borders.
            FormatRow("p01", 2, 0, 0, 0, 4, Algor.Fonts.CourierNew12);
            TopBorder("p01", 0, 8, 0, 4);
            BottomBorder("p01", 0, 8, 0, 4, 0);
            FormatRow("p02", 1, 0, 0, 0, 4, Algor.Fonts.CourierNew12);
            TopBorder("p02", 0, 8, 0, 4);
            BottomBorder("p02", 0, 8, 0, 4, 0);
            FormatRow("p03", 1, 0, 0, 0, 4, Algor.Fonts.CourierNew12);
            TopBorder("p03", 0, 8, 0, 4);
            BottomBorder("p03", 0, 8, 0, 4, 0);
        }
    }
}
