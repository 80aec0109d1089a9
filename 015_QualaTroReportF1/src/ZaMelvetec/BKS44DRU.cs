/*
 * Builds a one-record report for a taxpayer lookup. A00 reads the "id" field into T. A90 then
 * selects that row from public.wykaz_podatnikow, with dates rendered as text and bank accounts
 * joined into one value. A01 prints the columns from t, indexed in the same order as the select
 * list: 0 request id, 3 VAT status, 5 NIP, 9 accounts. A00 also runs the header setup (A91),
 * registers A91 and A92 as header and footer, and sorts with empty tables. Init defines the named
 * row styles that DruP and DruY refer to.
 */
using System.Drawing;
using QualaTro.Algor;


namespace QualaTro.Report.F1.ZaMelvetec
{
     // Wykaz z Wyszkuwarki podatnik po nipie.

    public class BKS44DRU : ReportBase
    {
        public void A90()
        {
            // The id from T[0] is appended as text into the where clause, so T must be set first.
            // The added date falls back to search_data when data_dodania is null. The subquery
            // splits accountnumbers on '|' into one row per account, applies a mask of 26
            // placeholders grouped 2 then 4, and merges the rows with enter_concat. For example,
            // "A|B" yields two formatted rows that become the single value read as t[9].
            s1 = " select requestid, to_char(search_data,'dd-MM-yyyy'), to_char(coalesce(data_dodania,search_data), 'dd-MM-yyyy HH24:MI:SS'), statusvat, name, nip, regon, pesel, residenceaddress, ( select enter_concat(string_format(bank,'xx xxxx xxxx xxxx xxxx xxxx xxxx')) from ( select unnest(string_to_array(a.accountnumbers,'|')) as bank  from public.wykaz_podatnikow a  where a.id = p.id) x 	 ) from public.wykaz_podatnikow p where p.id = " + ToString(T[0]); SqlSetCommand(s1);
            // Runs the command stored just above, so SqlSetCommand must precede it.
            SqlOpenQuery(0);
        }
        /// <summary>
        /// Sets page and selection flags with empty names, runs the NAGLOWEK0 algorithm, then moves
        /// down with LineMove(1, 2).
        /// </summary>
        public void A91() // NAGLOWEK0
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "";
            raport_selekcja = true;
            raport_nazwa_rm1 = "";
            raport_nazwa_rm2 = "";
            RunAlgor("NAGLOWEK0", 0);
            LineMove(1, 2);
        }
        /// <summary>
        /// A00 registers this as footer 92; the body is empty, so nothing is printed from here.
        /// </summary>
        public void A92() // Wykaz z Wyszkuwarki podatnik po nipie.
        {
        }
        public void A00() // BKS44DRU
        {
            // The cast throws InvalidCastException if the field holds something other than an
            // object array. T[0] feeds the query, so this line must run before A90.
            T = (object[])ReadField("id");
            raport = "BKS44DRU";
            A90();
            // A91 runs once here with selekcja true, and the flag is cleared right after so later
            // calls see false.
            selekcja = true;
            A91();
            selekcja = false;
            // The numbers 91 and 92 match the method names A91 and A92 used as header and footer.
            Header(raport, 91);
            Footer(raport, 92);
            pocz_rap = "";
            // Order and cumulation tables are built with Tabl(0) and passed to the sort.
            TOrder = Tabl(0);
            TKumul = Tabl(0);
            SqlSorti("t", TOrder, TKumul);
        }
        public void A01() // zawartosc
        {
            // Separator lines at y 36, 55 and 75 span x 7 to 193. Together with LineMove they
            // frame the title block.
            Draw("LIN", 7, 36, 193, 36, 0, 0, 0, 1); // Line(7,36,193,36) black /
            DruP("p03", "Wykaz podmiotów zarejestrowanych jako podatnicy VAT", "");
            DruP("p03", "niezarejestrowanych oraz", "");
            DruP("p03", "wykreślonych  i przywróconych do rejestru VAT", "");
            color = "123;255;0";
            Draw("LIN", 7, 55, 193, 55, 0, 0, 0, 1); // Line(7,55,193,55) black /
            DruP("p03", "", "");
            DruP("p03", "Wynik wyszukiwania na podstawie NIP:" + t[5], "");
            Draw("LIN", 7, 75, 193, 75, 0, 0, 0, 1); // Line(7,75,193,75) black /
            LineMove(1, 11);
            // A non-empty statusvat decides the badge. With a status the box is green (65,158,54)
            // and says the taxpayer is in the register; with an empty one it is red (255,0,0) with
            // the opposite text. The box starts at x 7 with width 186, so it ends at 193 like the
            // lines.
            if (!IsEmpty(t[3]))
            {
                Draw("BOX", 7, 76, 186, 15, 65, 158, 54, 1);
                DruP("p03", "Figuruje w rejestrze VAT", "");
            }
            else
            {
                Draw("BOX", 7, 76, 186, 15, 255, 0, 0, 1); // Box(7,76,186,15) black 255 0 0  
                DruP("p03", "Nie figuruje w rejestrze VAT", "");
            }
            LineMove(1, 9);
            // Each DruY call prints one label and value pair in the given style. Here both dates
            // are combined into one row.
            DruY("p03", "Stan na dzień " + t[1], "Data weryfikacji " + t[2]);
            DruY("p03", "Identyfikator wyszukiwania", t[0]);
            // A p01 row with a single space separates the request id from the taxpayer details.
            DruY("p01", "", " ");
            DruY("p02", "Nazwa", t[4]);
            DruY("p02", "Numer NIP", t[5]);
            DruY("p02", "Numer REGON", t[6]);
            DruY("p02", "Numer PESEL", t[7]);
            DruY("p02", "Adres", t[8]);
            DruY("p02", "Status podatnika", t[3]);
            DruY("p02", "Numery rachunków bankowy", t[9]);
        }
        public void A02() // Sumy1
        {
            p02 = 1;
        }
        public override void Init()
        {
            // Each Rtf call adds one column to a named style. The x00 to x04 styles get three
            // columns with widths 37X, 5X and 43X. The p styles get two columns, with Arial fonts
            // and black on white.
            Rtf("x00", "37X", Fonts.CourierNew10, Alignment.center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "5X", Fonts.CourierNew10, Alignment.center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "43X", Fonts.CourierNew10, Alignment.center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "37X", Fonts.CourierNew10, Alignment.left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "5X", Fonts.CourierNew10, Alignment.left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "43X", Fonts.CourierNew10, Alignment.left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "37X", Fonts.CourierNew10, Alignment.right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "5X", Fonts.CourierNew10, Alignment.left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "43X", Fonts.CourierNew10, Alignment.center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "37X", Fonts.CourierNew10, Alignment.right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "5X", Fonts.CourierNew10, Alignment.left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "43X", Fonts.CourierNew10, Alignment.right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "37X", Fonts.CourierNew10, Alignment.right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "5X", Fonts.CourierNew10, Alignment.center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "43X", Fonts.CourierNew10, Alignment.center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("p00", "40X", Fonts.Arial8, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "55Y", Fonts.Arial8, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "40X", Fonts.Arial8, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "55Y", Fonts.Arial8, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "70X", Fonts.Arial10, Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "70X", Fonts.Arial10, Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "40X", Fonts.Arial11Bold, Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "42Y", Fonts.Arial12, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P02", "40X", Fonts.Arial11Bold, Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P02", "42Y", Fonts.Arial12, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "70X", Fonts.Arial13Bold, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "70X", Fonts.Arial13Bold, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Skala(100,100);
            // After the columns exist, the calls below set row spacing, fonts and top and bottom
            // borders per style name. The names here must match those used in DruP and DruY for
            // the formatting to apply.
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
            SeparatorBeforeFirstColumn("p03", false);
            FormatRow("p01", 4, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p01", 0, 2, 0, 3, KnownColor.Black);
            BottomBorder("p01", 0, 2, 0, 3, 0, KnownColor.Black);
            FormatRow("p02", 1, 0, 0, 5, 5, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p02", 0, 2, 0, 5, KnownColor.Black);
            BottomBorder("p02", 0, 2, 0, 5, 0, KnownColor.Black);
            FormatRow("P02", 0, 0, 0, 5, 5, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("P02", 0, 2, 0, 5, KnownColor.Black);
            BottomBorder("P02", 0, 2, 0, 5, 0, KnownColor.Black);
            FormatRow("p03", 0, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p03", 0, 2, 0, 3, KnownColor.Black);
            BottomBorder("p03", 0, 2, 0, 3, 0, KnownColor.Black);
        }

    }
}
