/*
 * Builds an employment-status report for a chosen day. A00 checks the day parameter, defaults it
 * to today and allows only the "=" operator. It resets the row counter, then passes 90 to RunAlgor
 * and 91 to Header before sorting. A90 opens a query over kadry.statystyki for that day,
 * optionally filtered by WarSelekt. A01 prints each fetched row with a running number, and A91
 * sets report flags and prints the column header. Init defines the row styles those prints use,
 * and A99 describes the date input field, which starts at today.
 */
using System;
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.H1.SikKadry
{
    //stan zatrudnienia
    public class SIKK01 : ReportBase
    {
        public void A00()
        {
            // An empty day falls back to today's date, so the query parameter bound in A90 is
            // never empty.
            if (IsEmpty(datastan))
                datastan = DataNowD();

            // An empty operator is accepted; any other value than "=" shows the message and
            // returns before any query or header runs.
            if (!IsEmpty(datastanO))
            {
                if (datastanO != "=")
                {
                    Show("Błędny operator  - dostępne  = ");
                    return;
                }
            }

            // lp is the running row number that A01 increments, so resetting it here restarts
            // numbering at 1 for each run.
            lp = 0;
            selekcja = true;
            RunAlgor(raportShort, 90);
            Header(raportShort, 91);

            // Both tables come from Tabl(0) and are handed to SqlSorti together with "t" after the
            // query and header steps have run.
            TOrder = Tabl(0);
            TKumul = Tabl(0);

            SqlSorti("t", TOrder, TKumul);

        }

        public void A90()
        {
            // The select list yields six columns in a fixed order (surname, first name, position,
            // etatc, d_start, end date). A01 prints them positionally as t[0] to t[5], so
            // reordering here reorders the printed columns. The x(...) list gives names and types
            // to the function's output columns, and the select list and any WarSelekt condition
            // refer to those names. Any um_end whose text contains 2099 comes back as a null date.
            s1 = @"
            	select nazwisko,
                       imie,
                       stanowisko,
                       etatc, 
                       d_start,
            	       case when um_end::text~'2099' then null::date else um_end end
            	from kadry.statystyki(:_data::text)
                      	   x(id bigint,etatc text,etatn numeric, plec text,kategoria text,zawieszony text,
            				d_start date,um_end date,nazwisko text,imie text,nr_prac text,prac text,
            				d_end date,dzial text,grupa_st text,kod_ubezp text,stanowisko text,id_umowy bigint, prdz2 text,
            				grupa character varying(20) ,sub8 character varying(30))
            	order by nazwisko, imie
            	";

            // The filter is spliced in by replacing the exact text "order by nazwisko, imie". If
            // that clause in s1 is edited without updating this string, Replace finds nothing and
            // the filter is silently not applied. WarSelekt is inserted as SQL text, so it must
            // use the x(...) column names.
            if (WarSelekt != "")
                s1 = s1.Replace("order by nazwisko, imie", " WHERE " + WarSelekt + " order by nazwisko, imie");

            SqlSetCommand(s1);
            // The day is bound as the named parameter _data rather than concatenated; the query
            // casts it to text before calling the function.
            SqlAddParameter("_data", datastan);


            SqlOpenQuery();
        }

        public void A01()
        {
            // Incrementing before printing makes the first row number 1, given A00's reset to 0.
            lp += 1;

            // Seven values go to style p02: the row number plus six query columns. This matches
            // the seven p02 cells in Init, where the last two use the yyyy-MM-dd date format for
            // d_start and the end date.
            DruP("p02", lp, t[0], t[1], t[2], t[3], t[4], t[5]);
        }

        public void A91()
        {
            // These flags and the title are set before RunAlgor("NAGLOWEK0") so that step runs
            // with them already in place.
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Stan zatrudnienia";
            raport_nazwa_rm1 = "";
            raport_nazwa_rm2 = "";
            raport_selekcja = true;

            RunAlgor("NAGLOWEK0");

            selekcja = true;

            // The header row uses style p01, which Init gives the same seven cells as p02 so
            // labels line up with the data columns.
            DruP("p01", "Lp", "Nazwisko", "Imię", "Stanowisko", "Etat", "Data zatr.", "Data do");

        }

        /// <summary>
        /// Each Rtf call adds one cell to the named row style in call order, with a width/format
        /// code, font, alignment and colours. FormatRow, TopBorder and BottomBorder then style
        /// whole rows by name. p01 and p02 each get seven cells, matching the seven values DruP
        /// passes for them.
        /// </summary>
        public override void Init()
        {
            //rodzaje wydruków tekstu
            Rtf("x00", "37X", Fonts.CourierNew10, Alignment.MiddleLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // Each of x00 to x04 gets three cells with codes 37X, 5X and 43X; only the alignment
            // and the bold flag differ between these styles.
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

            Rtf("p00", "3X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "16X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "16X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "29X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "7X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "11X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "12X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p01", "3X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "17X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "17X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "30X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "8X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "12X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "13X", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p02", "3X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p02 keeps p01's widths for the first five cells but uses a Z suffix on the three
            // text columns. The last two cells take the yyyy-MM-dd date format instead of fixed
            // widths.
            Rtf("p02", "17Z", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "17Z", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "30Z", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "8X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "Ayyyy-MM-dd", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "Ayyyy-MM-dd", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            //ustawienie proporcji szerokości wydruków
            Skala(100, 100);

            //bez separatora przed pierwszą kolumną
            SeparatorBeforeFirstColumn("x04", false);

            //formatowanie wierszy wydruków

            //wiersz kolumn do filtrowania
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);

            //wiersze przed zestawem kolumn do filtrowania
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);

            //wiersz ze wzorem wyrownania informacji
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);


            // p01 and p02 share the same row formatting; they differ in border settings and cell
            // codes.
            FormatRow("p01", 4, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p02", 4, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);

            // The header borders pass 2 as the third argument where the data rows below pass 0.
            TopBorder("p01", 0, 7, 2, 3, KnownColor.Black);
            BottomBorder("p01", 0, 7, 2, 3, 0, KnownColor.Black);

            TopBorder("p02", 0, 7, 0, 3, KnownColor.Black);
            BottomBorder("p02", 0, 7, 0, 3, 0, KnownColor.Black);

        }
        /// <summary>
        /// Fills the shared field-description values and passes them to WARS to describe one
        /// TextBox parameter bound to datastan, the value A00 reads.
        /// </summary>
        public void A99()
        {
            choiceList = @"";
            dropDownStyle = 0;
            maskEdit = @"";
            widocznosc = 3;
            varName = @"kon";
            fieldName = @"magazyn";
            parName = @"kkk";
            maxLength = 100;
            numLength = 10;
            dotLength = 0;
            foreColor = @"0;0;0";
            backColor1 = @"230;232;222";
            backColor2 = @"237;235;224";
            gradientStyle = 0;
            oper = @"";
            equal = @"";
            lessThen = @"";
            greaterThen = @"";

            // The field's default is today's date in yyyy-MM-dd form, passed as the equal
            // argument, so the report starts on the same day A00 falls back to when the field is
            // empty.
            dat = Now();
            dd = Format(dat, "yyyy-MM-dd");

            WARS("TextBox", 21, numLength, dotLength, choiceList, 1, maskEdit, "datastan", "",
       "", widocznosc, "Dzień  ", foreColor, backColor1, backColor2, gradientStyle,
       oper, dd, lessThen, greaterThen);

        }
    }
}
