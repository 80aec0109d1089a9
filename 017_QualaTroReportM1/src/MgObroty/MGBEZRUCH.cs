/*
 * Builds a stock report of items, per warehouse, item and cena0 price, whose stock balance is
 * nonzero but which had no document lines between two chosen dates. A99 sets up the selection
 * form: three text filters and the two dates, which default to the database server's current date.
 * Init defines the column layouts for every row type. A00 checks both dates, then calls RunAlgor
 * with 89 and 90 and Header with 91, numbers that match A89 (a planner setting), A90 (the row
 * query) and A91 (the page caption). Each detail row goes through A01, which prints it and adds it
 * into the warehouse totals; A02 prints those totals, rolls them into the company totals and
 * resets them, and A03 prints the company totals.
 */
using System.Linq;
using System.Drawing;

using QualaTro.Algor;


namespace QualaTro.Report.M1.MgObroty
{
    /// <summary>
    /// The numbered public methods share the four running totals below and the row array t.
    /// </summary>
    public class MGBEZRUCH : ReportBase
    {
        /// <summary>
        /// Company-wide quantity total; A02 adds each finished warehouse's i_mag into it and A03
        /// prints it.
        /// </summary>
        private dynamic i_fir;
        /// <summary>
        /// Quantity total of the current warehouse, summed from column 5 (stan) of each detail row
        /// by A01 and zeroed by A02 after its subtotal line.
        /// </summary>
        private dynamic i_mag;
        /// <summary>
        /// Company-wide value total, fed by A02 from w_mag. A00 starts it as int 0 while the others
        /// start as decimal 0m; because the field is dynamic, the first += with a decimal turns it
        /// into a decimal, so a report in which A02 never runs prints the int 0.
        /// </summary>
        private dynamic w_fir;
        /// <summary>
        /// Value total of the current warehouse: the sum of the rounded price-times-quantity
        /// amounts that A01 computes, not the SQL wart column.
        /// </summary>
        private dynamic w_mag;

        /// <summary>
        /// Prepares the session before the main query. The eight assignments copy the rokKal/mcKal
        /// and rok/mc values of the a and b sets into their arok_kal-style names; the statement
        /// below returns no rows, so it is run through SqlOpenDml.
        /// </summary>
        public void A89()
        {
            arok_kal = rokKala;
            amc_kal = mcKala;
            brok_kal = rokKalb;
            bmc_kal = mcKalb;
            arok = roka;
            amc = mca;
            brok = rokb;
            bmc = mcb;

            // SET LOCAL turns off PostgreSQL nested-loop joins only until the current transaction
            // ends, so it affects the A90 query only when both run in one transaction.
            SqlSetCommand(" set local enable_nestloop to false; ");
            SqlOpenDml();
        }
        /// <summary>
        /// Loads the report rows. The outer select order fixes the t indexes that A01 reads: 0
        /// magazyn, 1 indek, 2 jmiar, 3 nazwa, 4 cena0, 5 stan, 6 data_p, 7 data_r, 8 sort, 11
        /// nazwa_mag, 12 lokalizacja. sort pads magazyn to 4 and indek to 20 characters, so text
        /// order is warehouse first, then item. data_p and data_r hold the latest opera '1' and '2'
        /// dates. lokalizacja is miejsce plus opis when miejsce is non-empty, otherwise
        /// regal-sektor-polka.
        /// </summary>
        public void A90()
        {
            // pp lists each warehouse, item and cena0 combination with lines dated before data_od,
            // minus those with lines from data_od up to data_do. Both sides are grouped, so each
            // combination appears once per side, and EXCEPT ALL drops any combination that moved
            // in that window. The remaining combinations' lines before data_do are then summed:
            // opera '1' adds, '2' subtracts, and '7' adds ilosc times (cena_zc - cena0) to the
            // value only. HAVING keeps nonzero balances: 10 in and 4 out gives stan 6, while 10 in
            // and 10 out is dropped.
            s1 = @"
            select magazyn, indek, jmiar, nazwa, cena0, stan, data_p, data_r, lpad(magazyn,4,' ')||lpad(indek,20,' ') as sort, wart, coalesce(data_r,data_p) as data, nazwa_mag,lokalizacja
            from (
                  select mag.magazyn, mag.nazwa as nazwa_mag, m.indek, jmi.jmiar, max(m.nazwa||coalesce('\n'||m.indek_eto,''))  as nazwa, p.cena0,
                         sum (case when p.opera='1' then p.ilosc  when p.opera='2' then -p.ilosc else 0 end ) as stan,
                         sum (case when p.opera='1' then round(p.ilosc*p.cena0,2)
                                   when p.opera='2' then -round(p.ilosc*p.cena0,2)
                                   when p.opera='7' then round(p.ilosc*(p.cena_zc-p.cena0),2)
                                   else 0 end
                             ) as wart,
                         max (case when p.opera='1' then data else null::date end ) as data_p,
                         max (case when p.opera='2' then data else null::date end ) as data_r,
            		   max(case when coalesce(lok.miejsce,'')<>'' then (lok.miejsce ||coalesce(' - '||lok.opis,'')) else coalesce(lok.regal,'')||'-'||coalesce(lok.sektor,'')||'-'||coalesce(lok.polka,'')  end) as lokalizacja
                  from (
                         select d.id_mg_magazyny,p.id_mg_slin,cena0
                         from mg_velsavik_pozycje p
                         left join mg_velsavik d on d.id=p.id_mg_velsavik
                         where data < :data_od::date
                         group by d.id_mg_magazyny,p.id_mg_slin,cena0
                                  except all
                         select d.id_mg_magazyny,p.id_mg_slin,cena0
                         from mg_velsavik_pozycje p
                         left join mg_velsavik d on d.id=p.id_mg_velsavik
                         where data >= :data_od::date and  data < :data_do::date
                         group by d.id_mg_magazyny,p.id_mg_slin,cena0
                      ) pp
                  join (select id_mg_magazyny,id_mg_slin,cena0,cena_zc,p.opera,p.ilosc,d.data
                        from  mg_velsavik_pozycje p
                        left join mg_velsavik d on d.id=p.id_mg_velsavik
                       ) p on p.id_mg_slin=pp.id_mg_slin and p.cena0=pp.cena0 and p.id_mg_magazyny=pp.id_mg_magazyny
                  left join mg_slin m on m.id=p.id_mg_slin
                  left join mg_magazyny mag on mag.id=p.id_mg_magazyny
                  left join mg_jmiar jmi ON jmi.id=m.id_mg_jmiar
            	 left join mg_lokalizacja  lok on lok.id=m.id_mg_lokalizacja
                  where data < :data_do::date
                  group by mag.magazyn, mag.nazwa, m.indek, jmi.jmiar, m.nazwa, p.cena0
                  having sum (case when p.opera='1' then p.ilosc  when p.opera='2' then -p.ilosc else 0 end )<>0
                 ) x
            WHERE true
            order by sort
               ";

            // Replace targets the text WHERE. In the SQL that spelling occurs only in the outer
            // WHERE true, since the subqueries use lower-case where, so the result is WHERE cond
            // AND true on the outer columns magazyn, indek, nazwa and the rest. An empty WarSelekt
            // leaves the query unfiltered.
            if (WarSelekt != "")
            {
                s1 = Replace(s1, "WHERE", "WHERE " + WarSelekt + "  " + "AND  ");
            }

            SqlSetCommand(s1);

            // Both dates are bound by name and cast with ::date in the SQL. In the window test
            // data_od is inclusive and data_do exclusive.
            SqlAddParameter("data_od", data_od);
            SqlAddParameter("data_do", data_do);
            SqlOpenQuery();
        }
        /// <summary>
        /// Sets up the page caption: the report flags and title, the shared NAGLOWEK0 heading, then
        /// two caption rows. Their ten cells line up with the ten p21 and p22 column definitions in
        /// Init, and the second row carries the lower halves of the two-line date captions.
        /// </summary>
        public void A91()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Towar niewykazujący ruchu";
            raport_selekcja = true;
            raport_nazwa_rm1 = "";
            raport_nazwa_rm2 = "";

            RunAlgor("NAGLOWEK0");
            selekcja = false;
            DruP("p21", "Mg", "Indeks", "J.m", "Nazwa asortymentu", "Cena", "Ilość", "Wartość", "Data     ", "Ostatni", "Lokalizacja");
            DruP("p22", "  ", "      ", "   ", "                 ", "     ", "    ", "       ", "przychodu", "rozchód", "           ");
        }
        /// <summary>
        /// Runs the report. Every column is first registered with ColumnHide, and Lokalizacja is
        /// the only one passed false. The date checks then stop the run before any query unless
        /// both dates are set.
        /// </summary>
        public void A00()
        {
            ColumnHide("p00,P00", "Magazyn", true);
            ColumnHide("p01,P01", "Indeks", true);
            ColumnHide("p02,P02", "Jednostka miary", true);
            ColumnHide("p03,P03", "Nazwa asortymentu", true);
            ColumnHide("p04,P04", "Cena", true);
            ColumnHide("p05,P05", "Ilość", true);
            ColumnHide("p06,P06", "Wartość", true);
            ColumnHide("p07,P07", "Data przychodu", true);
            ColumnHide("p08,P08", "Ostatni rozchód", true);
            ColumnHide("p09,P09", "Lokalizacja", false);

            // The both-empty case is tested first, so a single message names both fields; the
            // later checks each cover one missing date, and every branch returns before any SQL is
            // sent.
            if (IsEmpty(data_od) && IsEmpty(data_do))
            {
                ShowM("Należy określić w selekcji zarówno 'Brak ruchu od' jak i 'Brak ruchu do'", "Komunikat", 0, 2);
                return;
            }
            if (IsEmpty(data_od))
            {
                ShowM("Należy określić w selekcji 'Brak ruchu od'", "Komunikat", 0, 2);
                return;
            }
            if (IsEmpty(data_do))
            {
                ShowM("Należy określić w selekcji 'Brak ruchu do'", "Komunikat", 0, 2);
                return;
            }

            // 89 is called before 90, which puts the planner setting of A89 ahead of the query in
            // A90.
            RunAlgor(raportShort, 89);

            selekcja = true;
            // The totals restart at zero on each run, because the fields keep their values on the
            // instance between runs.
            wart = 0m;

            i_mag = 0m;
            w_mag = 0m;
            i_fir = 0m;
            w_fir = 0;

            RunAlgor(raportShort, 90);
            Header(raportShort, 91);
            // Tabl(8) names position 8 of the A90 select list, the padded sort key.
            TOrder = Tabl(8);
            TKumul = Tabl(4, 0);
            SqlSorti("t", TOrder, TKumul);
            // In the printed rows, columns 4 and 5 are Cena and Ilość; the same FormatDot settings
            // go to the detail row and to both total rows.
            FormatDot("p01", 5, -2); FormatDot("p02", 5, -2); FormatDot("p03", 5, -2);
            FormatDot("p01", 4, -2); FormatDot("p02", 4, -2); FormatDot("p03", 4, -2);
        }
        /// <summary>
        /// Prints one detail row and adds it to the warehouse totals. The printed value is
        /// recomputed as cena0 times stan rounded to two places (12.50 × 3 = 37.50) instead of
        /// taken from the SQL wart column, so the opera '7' amounts summed there reach neither the
        /// report nor the totals.
        /// </summary>
        public void A01()
        {
            wart = Round(t[4] * t[5], 2);
            // Ten values are passed, matching the ten p01 column definitions in Init; t[12] is
            // lokalizacja, so t[8] to t[11] are skipped.
            DruY("p01", t[0], t[1], t[2], t[3], t[4], t[5], wart, t[6], t[7], t[12]);

            i_mag += t[5];
            w_mag += wart;
            // This is rewritten on every row, so when A02 prints the subtotal, the label shows the
            // code and name of the last row's warehouse.
            mag = t[0] + " " + t[11];
        }
        /// <summary>
        /// Closes a warehouse: prints its quantity and value on a p02 row, rolls both into the
        /// company totals and zeroes them. Without the reset, one warehouse would carry into the
        /// next subtotal and be counted twice in the company total.
        /// </summary>
        public void A02()
        {
            DruP("p02", "", "Razem magazyn " + mag, "", "", "", i_mag, w_mag, "", "", "");
            i_fir += i_mag;
            w_fir += w_mag;

            i_mag = 0m;
            w_mag = 0m;
        }
        /// <summary>
        /// Prints the company totals. They contain only what A02 has rolled up, so rows added after
        /// the last A02 call are not in them.
        /// </summary>
        public void A03()
        {
            DruP("p03", "", "Razem firma:", "", "", "", i_fir, w_fir, "", "", "");
        }


        /// <summary>
        /// Defines the selection form: three text filters and the two dates that A00 requires.
        /// </summary>
        public void A99()
        {
            // Today's date comes from the database server's clock as text and is offered to both
            // date fields.
            SqlSetCommand(" SELECT to_char(now()::date,'yyyy-MM-dd') ");
            SqlOpenQuery();
            TDat = ReadSelect();

            data = TDat[0];

            // Shared defaults for the WARS calls below. The calendars override the drop-down style
            // with 3, the visibility with widocznosc and the first background with a highlight
            // colour.
            choiceList = "";
            dropDownStyle = 0;
            maskEdit = "";
            widocznosc = 3;
            varName = "sli";
            fieldName = "indek";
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

            // The names magazyn, indek and nazwa match columns of the outer A90 query, the query
            // into which the WarSelekt condition is spliced.
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "magazyn", "magazyn", "magazyn", 1, "Magazyn", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "indek", "indek", "indek", 1, "Indeks", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nazwa", "nazwa", "nazwa", 1, "Nazwa asortymentu", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);

            // The date fields receive data in the slot where the text boxes pass equal.
            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, 3, maskEdit, "data_od", "", "", widocznosc, "Brak ruchu od  (RRRR-MM-DD)", foreColor, "255;119;81", backColor2, gradientStyle, oper, data, lessThen, greaterThen);
            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, 3, maskEdit, "data_do", "", "", widocznosc, "Brak ruchu do  (RRRR-MM-DD)", foreColor, "255;119;81", backColor2, gradientStyle, oper, data, lessThen, greaterThen);
        }
        //-----------------------------------------------
        public override void Init()
        {
            // Each row type's layout is built from repeated Rtf calls, one per column in print
            // order. x00 to x04 have three columns each, and p21, p22, p00, P00, p01, P01, p02 and
            // p03 have ten each, matching the ten values that DruY and DruP pass for the p rows.
            Rtf("x00", "37X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "5X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "43X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "37X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "5X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "43X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "37X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "5X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "43X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "37X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "5X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "43X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "37X", Fonts.Tahoma10, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "5X", Fonts.Tahoma10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "43X", Fonts.Tahoma10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("p21", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "15X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "37X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "11X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "11X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "11X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "10X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "10X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "13Z", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "15X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "37X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "11X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "11X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "11X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "10X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "10X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "13Z", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "4X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "15X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "36X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "10X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "12X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "12X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "9X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "9X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "13Z", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "15X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "37Y", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Cena and Ilość show four to five decimals. The value pattern has a third section
            // holding a single space; in three-section numeric patterns that section is used for
            // zero, so a zero value prints blank.
            Rtf("p01", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The two Ayyyy-MM-dd columns format data_p and data_r; the last column, 13Z, holds
            // lokalizacja.
            Rtf("p01", "Ayyyy-MM-dd", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "Ayyyy-MM-dd", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "13Z", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "3X", Fonts.Arial8, Alignment.Left, false, KnownColor.MidnightBlue, KnownColor.MidnightBlue, KnownColor.White);
            Rtf("p02", "15X", Fonts.Arial8, Alignment.Center, false, KnownColor.MidnightBlue, KnownColor.MidnightBlue, KnownColor.White);
            Rtf("p02", "3X", Fonts.Arial8, Alignment.Center, false, KnownColor.MidnightBlue, KnownColor.MidnightBlue, KnownColor.White);
            Rtf("p02", "37X", Fonts.Arial8, Alignment.Center, true, KnownColor.MidnightBlue, KnownColor.MidnightBlue, KnownColor.White);
            Rtf("p02", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Right, true, KnownColor.MidnightBlue, KnownColor.MidnightBlue, KnownColor.White);
            Rtf("p02", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Right, true, KnownColor.MidnightBlue, KnownColor.MidnightBlue, KnownColor.White);
            Rtf("p02", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.MidnightBlue, KnownColor.MidnightBlue, KnownColor.White);
            Rtf("p02", "10X", Fonts.Arial8, Alignment.Left, false, KnownColor.MidnightBlue, KnownColor.MidnightBlue, KnownColor.White);
            Rtf("p02", "10X", Fonts.Arial8, Alignment.Left, true, KnownColor.MidnightBlue, KnownColor.MidnightBlue, KnownColor.White);
            Rtf("p02", "13Z", Fonts.Arial8, Alignment.Center, true, KnownColor.MidnightBlue, KnownColor.MidnightBlue, KnownColor.White);
            Rtf("p03", "3X", Fonts.Arial8, Alignment.Left, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("p03", "15X", Fonts.Arial8, Alignment.Center, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("p03", "3X", Fonts.Arial8, Alignment.Center, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("p03", "37X", Fonts.Arial8, Alignment.Center, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("p03", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Right, true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("p03", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Right, true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("p03", "10X", Fonts.Arial8, Alignment.Left, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("p03", "10X", Fonts.Arial8, Alignment.Left, true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("p03", "13Z", Fonts.Arial8, Alignment.Center, true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("P00", "4X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "15X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "36X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "10X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "12X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "12X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "9X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "9X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "13Z", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "15X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "37Y", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "Ayyyy-MM-dd", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "Ayyyy-MM-dd", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "13Z", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // After the column definitions, Rozmiar, MarginesInit and Skala set the page, and
            // FormatRow, TopBorder and BottomBorder set each row's font, colour and lines. The
            // detail and caption rows use CourierNew12 in black, and the x rows use CourierNew10
            // in DarkSlateGray.
            Rozmiar();
            MarginesInit(0, 5, 5, 2);
            Skala(1, 88);
            SeparatorBeforeFirstColumn("x04", false);
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            FormatRow("p01", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p02", 4, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p03", 4, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p01", 0, 0, 0, 2, KnownColor.Black);
            BottomBorder("p01", 0, 10, 0, 2, 0, KnownColor.Black);
            TopBorder("p02", 0, 10, 2, 4, KnownColor.Black);
            BottomBorder("p02", 0, 10, 2, 4, 0, KnownColor.Black);
            TopBorder("p03", 0, 10, 2, 4, KnownColor.Black);
            BottomBorder("p03", 0, 10, 2, 4, 0, KnownColor.Black);
            TopBorder("p21", 0, 10, 0, 2, KnownColor.Black);
            BottomBorder("p21", 0, 10, 0, 2, 0, KnownColor.Black);
            TopBorder("p22", 0, 10, 0, 2, KnownColor.Black);
            BottomBorder("p22", 0, 10, 2, 2, 0, KnownColor.Black);
            // P01 gets the same FormatRow and border values as p01, matching its identical column
            // list.
            FormatRow("P01", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("P01", 0, 0, 0, 2, KnownColor.Black);
            BottomBorder("P01", 0, 10, 0, 2, 0, KnownColor.Black);
        }
    }
}
