/*
 * Sums the quantity and value of warehouse document positions over a period, grouped by serial
 * number and then by index, with subtotals and a grand total. A00 drives the run. It sets the
 * period title and zeroes the accumulators. It then calls RunAlgor and Header with the numbers 90
 * and 91, which match A90 (query) and A91 (headings), and passes the result to SqlSorti. A01 adds
 * each row into the shared fields il1, wa1, wa2 and wa3; A02 prints and clears the index-level
 * sums, A03 prints and clears the serial-number sum, and A00 prints wa3 last. A99 declares the
 * selection fields, including the pozycje checkbox that switches detail rows on or off, and Init
 * defines every print style the other methods use.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgObrotyNrs
{
    public class MGOBROTYNRS : ReportBase
    {
        /// <summary>
        /// Value sum of the current index group: A01 adds to it and A02 prints it and resets it to
        /// 0m. A00 seeds it with the decimal 0m before any row is added, because the field is
        /// dynamic.
        /// </summary>
        private dynamic wa1;
        /// <summary>
        /// Value sum of the current serial-number group. A01 adds to it alongside wa1, but only A03
        /// clears it, so it spans every index group under one serial number.
        /// </summary>
        private dynamic wa2;
        /// <summary>
        /// Grand value total: A01 adds to it, and nothing clears it after A00 zeroes it, so it
        /// covers every row and is printed once at the end of A00.
        /// </summary>
        private dynamic wa3;

        /// <summary>
        /// Builds and opens the query whose rows A01 reads. Its twelve select columns match the
        /// twelve cells of the p01 style, and A01 takes quantity from position 9 (ilosc) and value
        /// from position 11 (k_wart).
        /// </summary>
        public void A90()
        {
            // rpad pads text columns to fixed widths and, in PostgreSQL, also cuts longer values,
            // so nr_seryjny keeps its first 20 characters and indek its first 30. The bare names
            // in ORDER BY resolve to these padded output columns, which keeps each serial number's
            // rows, and within them each index's rows, together. konto takes the position account
            // before the document account. k_wart is rounded per row, e.g. ilosc 3 and cena0 2.333
            // give 6.999, stored as 7.00, so the group sums add rounded values.
            string querynn = @"
                           select rpad(coalesce(nr_seryjny,''),20,' ') as nr_seryjny,
                                  rpad(sl.indek,30,' ') as indek,
                                  jmiar,
                                  lpad(d.rok_kal::text,4,' ') as rok_kal,
                                  lpad(d.mc_kal::text,2,' ') as mc_kal,
                                  rpad(coalesce(mag.magazyn,''),3,' ') as magazyn,
                                  rpad(coalesce(velsavik.typdo,''),8,' ') as typdo,
                                  rpad(coalesce(d.numer::text,''),10,' ') as numer,
                                  rpad(coalesce(p.konto,d.konto,''),16,' ') as konto,
                                  coalesce(ilosc,0),
                                  coalesce(cena0,0),
                                  coalesce(round(cena0*ilosc,2),0) as k_wart
                           from mg_velsavik           d
                           join mg_dowody      velsavik on velsavik.id=d.id_mg_dowody
                           join mg_velsavik_pozycje   p on p.id_mg_velsavik=d.id
                           join mg_magazyny    mag on mag.id=d.id_mg_magazyny
                           left join mg_slin    sl on sl.id=p.id_mg_slin
                           left join mg_jmiar   jm on jm.id=sl.id_mg_jmiar
                           WHERE d.opera='2' and (d.rok_kal,d.ksiegi,d.mc_kal) between (:rok_kala,:ksiegia,:mc_kala) and (:rok_kalb,:ksiegib,:mc_kalb)
                           order by nr_seryjny,indek,d.data
                  ";
            // The period test compares (rok_kal, ksiegi, mc_kal) as one row value: year first,
            // then ksiegi, then month, not as three separate ranges. With bounds (Y, 1, 11) and
            // (Y+1, 1, 2), the row (Y+1, 1, 1) passes because its year exceeds the lower bound,
            // while (Y+1, 1, 5) fails on the month.
            s1 = querynn;

            // When WarSelekt is non-empty, its text goes into the SQL as-is, right after the word
            // WHERE, which appears once in the query, and is joined to the fixed conditions with
            // AND. The period bounds, by contrast, are bound as parameters.
            if(WarSelekt!="")
             s1=Replace(s1, "WHERE", "WHERE " + WarSelekt + " AND ");

            // The a values form the lower bound of the row comparison and the b values the upper
            // one; each fills its placeholder by name.
            SqlSetCommand(s1);
            SqlAddParameter("rok_kala",rokKala);
            SqlAddParameter("rok_kalb",rokKalb);
            SqlAddParameter("mc_kala",mcKala);
            SqlAddParameter("mc_kalb",mcKalb);
            SqlAddParameter("ksiegia",ksiegia);
            SqlAddParameter("ksiegib",ksiegib);
            SqlOpenQuery();
        }

        /// <summary>
        /// Sets the header flags and the from/to titles, runs NAGLOWEK0, then prints the two
        /// heading rows. A00 calls Header with 91 while selekcja is true.
        /// </summary>
        public void A91()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Raport obrotów wg nr_seryjny";
            raport_selekcja = true;
            raport_nazwa_rm1 = MiesiacRok(mcKala, rokKala);
            raport_nazwa_rm2 = MiesiacRok(mcKalb, rokKalb);

            RunAlgor("NAGLOWEK0");

            // Each heading row has twelve cells, one per query column, and the first nine widths
            // of p21 and p22 equal those of p01. p22 carries the second line of the two-line
            // headings.
            DruP("p21", "Nr", "Indeks", "J.m.", "Rok", "Mc", "Mg", "Velsavik.", "Nr", "Konto", "Ilość", "Cena", "Wartość");
            DruP("p22", "seryjny", "      ", "    ", "   ", "  ", "  ", "    ", "  ", "     ", "     ", "    ", "       ");
        }

        public void A00()
        {
            // When the start and end year and month compare equal, nazwa_rm1 gets a one-month
            // title; otherwise nazwa_rm2 gets a from-to title. In both cases the other title is
            // emptied. The test compares roka/mca with rokb/mcb, while the text uses
            // rokKala/mcKala and rokKalb/mcKalb.
            if ((roka == rokb) && (mca == mcb))
            {
                nazwa_rm1 = "m-c  " + MiesiacRok(mcKala, rokKala);
                nazwa_rm2 = "";
            }
            else
            {
                nazwa_rm1 = "";
                nazwa_rm2 = "Zakres od: " + MiesiacRok(mcKala, rokKala) +
                "    do: " + MiesiacRok(mcKalb, rokKalb);
            }

            // All sums and the row counter lp start at zero before any row is read, because A01
            // only adds to them.
            il1 = 0m;
            wa1 = 0m;
            wa2 = 0m;
            wa3 = 0m;
            lp = 0;

            // The query and headings come before SqlSorti reads rows; selekcja is true only for
            // the duration of the Header call.
            RunAlgor(raportShort, 90);
            selekcja = true;
            Header(raportShort, 91);
            selekcja = false;

            // TOrder lists positions 0 and 1, which are nr_seryjny and indek in the select list:
            // the two levels that A03 and A02 close.
            TOrder=Tabl(0, 1);
            TKumul=Tabl(50, 20, 0);

            // The totals rely on A02 closing each index group before A03 closes its serial-number
            // group. A03 clears only wa2 and nrs, leaving il1, wa1 and lp to A02.
            SqlSorti("t", TOrder, TKumul);

            // The final line puts wa3 in the twelfth (value) column; it is the sum of every row's
            // k_wart.
            DruP("p03", "Razem", "", "", "", "", "", "", "", "", "", "", wa3);
        }

        /// <summary>
        /// Handles one row t: it counts the row, adds quantity t[9] to il1 and value t[11] to all
        /// three value sums, and keeps nrs, ind and jm for the subtotal lines. For rows valued 7.00
        /// and 2.50 in one index group, wa1 ends at 9.50 and lp at 2.
        /// </summary>
        public void A01()
        {
            lp += 1;
            il1 = il1 + t[9];
            wa1 = wa1 + t[11];
            wa2 = wa2 + t[11];
            wa3 = wa3 + t[11];
            nrs = t[0];
            ind = t[1];
            jm = t[2];

            // With pozycje checked, each row prints whole in the p01 style. Unchecked, rows are
            // only summed, and A02 prints one p01 line per index group.
            if (ToBool(pozycje)==true)
                DruT("p01", t);
        }

        /// <summary>
        /// Closes an index group by printing its totals, then clears the index-level state so the
        /// next group starts from zero. wa2, wa3 and nrs stay for A03 and A00.
        /// </summary>
        public void A02()
        {
            if (ToBool(pozycje)==true)
            {
                // A group with fewer than two rows already shows its totals on its single detail
                // line. Instead of repeating them, a p02 line holding only "." is printed after
                // LineMove(-1, "p01"). For example, one row of quantity 3 and value 7.00 would
                // give a subtotal of 3 and 7.00, the same as that line.
                if (lp < 2)
                {
                    LineMove(-1, "p01");
                    DruP("p02", ".", "", "", "", "", "", "", "", "", "", "", "");
                }
                else
                    DruP("p02", nrs, ind, jm, "", "", "", "", "", "", il1, "", wa1);
            }
            else
                DruP("p01", nrs, ind, jm, "", "", "", "", "", "", il1, "", wa1);
            il1 = 0m;
            wa1 = 0m;
            ind = "";
            jm = "";
            lp = 0;
        }

        /// <summary>
        /// Closes a serial-number group: prints nrs with the "===" marker and wa2 in the value
        /// column, then clears both. Quantities are not totalled at this level.
        /// </summary>
        public void A03()
        {
            DruP("p03", nrs, "===", "", "", "", "", "", "", "", "", "", wa2);
            wa2 = 0m;
            nrs = "";
        }

        /// <summary>
        /// The shared style fields are set once and passed unchanged to every WARS call. Each call
        /// adds its own control type, three name arguments, visibility and label.
        /// </summary>
        public void A99()
        {
            choiceList = "";
            dropDownStyle = 0;
            maskEdit = "";
            widocznosc = 3;
            varName = "kon";
            fieldName = "s.konto";
            parName = "kkk";
            maxLength = 100;
            numLength = 10;
            dotLength = 0;
            foreColor = "0;0;0";
            backColor1 = "230;232;222";
            backColor2 = "237;235;224";
            gradientStyle = 0;
            oper = "";
            equal = "";
            lessThen = "";
            greaterThen = "";

            // The middle name argument is the column as written in A90's query; for the account it
            // is p.konto, the position account, rather than the coalesced konto output column.
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nr_seryjny", "nr_seryjny", "nr_seryjny", widocznosc, "Nr seryjny", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "indek", "indek", "indek", widocznosc, "Indeks", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "magazyn", "magazyn", "magazyn", widocznosc, "Magazyn", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "typdo", "typdo", "typdo", widocznosc, "Typ dowodu", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "konto", "p.konto", "konto", widocznosc, "Konto pozycje dok.", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // The checkbox has no SQL column and uses visibility 1 instead of widocznosc. A01 and
            // A02 read it through ToBool(pozycje) to choose detail or compact output.
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "pozycje", "", "", 1, "Drukować pozycje dokumentów", foreColor, backColor1, backColor2, gradientStyle, "", "", lessThen, greaterThen);

            ComboRokMc(true);
            ComboRokMc2(true);
        }

        /// <summary>
        /// Each Rtf call appends one column to the named style: a width or number format, font,
        /// alignment and a flag. FormatRow and the border calls then set row-level layout. p21,
        /// p22, p01, p02 and p03 each get twelve columns, matching the twelve cells every DruP and
        /// DruT call here passes.
        /// </summary>
        public override void Init()
        {
            Rtf("x00", "35X", Fonts.Arial10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "5X", Fonts.Arial10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "37X", Fonts.Arial10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "35X", Fonts.Arial10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "5X", Fonts.Arial10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "37X", Fonts.Arial10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "35X", Fonts.Arial10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "5X", Fonts.Arial10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "37X", Fonts.Arial10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "35X", Fonts.Arial10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "5X", Fonts.Arial10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "37X", Fonts.Arial10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "35X", Fonts.Arial10, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "5X", Fonts.Arial10, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "37X", Fonts.Arial10, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            Rtf("p21", "12X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "23X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "3X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "4X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "2X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "3X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "5X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "5X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "3X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "7X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "8X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "9X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p22", "12X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "23X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "3X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "4X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "2X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "3X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "5X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "5X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "3X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "7X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "8X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "9X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p00", "12X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "23X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "3X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "4X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "2X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "3X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "5X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "5X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "3X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "7X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "8X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "9X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p01", "12X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "23X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "3X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "4X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "2X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "3X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "5X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "5X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "3X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The numeric columns use a three-section format for positive, negative and zero
            // values. The zero section is a single space, so zero quantities and values print
            // blank.
            Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // The subtotal style narrows the first two columns to 11 and 19 and sets them in bold
            // Arial9Bold, which sets p02 lines apart from the detail lines.
            Rtf("p02", "11X", Fonts.Arial9Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "19X", Fonts.Arial9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "3X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "4X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "2X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "3X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "5X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "5X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "3X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // The total style uses widths 11 and 22 for its first two columns, bold only in the
            // first. They hold nrs or "Razem" and the "===" marker.
            Rtf("p03", "11X", Fonts.Arial9Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "22X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "3X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "4X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "2X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "3X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "5X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "5X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "3X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            MarginesInit(1, 5, 5, 2);
            Orientacja(false);
            Skala(100, 100);

            SeparatorBeforeFirstColumn("x04", false);

            FormatRow("x01", 4, 0,  5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            TopBorder("x01", 0,3,1, 4, KnownColor.DarkSlateGray);
            BottomBorder("x01", 0,3,1, 2, 0, KnownColor.DarkSlateGray);

            FormatRow("x02", 0, 0,  5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0,  5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x04", 1, 0,  5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            BottomBorder("x04", 0,3,1, 2, 0, KnownColor.DarkSlateGray);

            FormatRow("p21", 2, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p22", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p01", 0, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p02", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p03", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);

            // TopBorder(                      poziomo  od(pionowo) ile(pionowo) grubosc);
            TopBorder("p21" , 0, 12, 1, 3, KnownColor.Black);
            // BottomBorder(                    poziomo  od(pionowo) ile(pionowo) grubosc krawedz_NP);
            BottomBorder("p21" , 0, 12, 1, 3, 0, KnownColor.Black);

            // By the grubosc argument, rule thickness follows the row's level: 3 for heading rows
            // and serial-number totals, 2 for index subtotals and 1 for detail lines.
            TopBorder("p22" , 0, 12, 1, 3, KnownColor.Black);
            BottomBorder("p22" , 0, 12, 1, 3, 0, KnownColor.Black);

            TopBorder("p01", 0, 12, 1, 1, KnownColor.Black);
            BottomBorder("p01", 0, 12, 1, 1, 0, KnownColor.Black);

            TopBorder("p02", 0, 12, 1, 2, KnownColor.Black);
            BottomBorder("p02", 0, 12, 1, 2, 0, KnownColor.Black);

            TopBorder("p03", 0, 12, 1, 3, KnownColor.Black);
            BottomBorder("p03", 0, 12, 1, 3, 0, KnownColor.Black);
        }

    }
}
