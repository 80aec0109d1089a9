/*
 * Builds a report of road-card specification lines for a calendar period, listing for each line
 * the quantity, unit price and net value, with subtotals by a code column and by account. A90
 * reads the company header and opens the main query, splicing in the optional filter, and A91 sets
 * the titles and two heading rows. A00 drives the run: it settles the synthetic flag, calls
 * RunAlgor and Header with 90 and 91 (matching A90 and A91), zeroes three running totals, runs
 * SqlSorti over the rows and then prints the grand total and a legend. A01 handles one row,
 * printing it unless synthetic mode is on and feeding the code tallies and the totals, which A02
 * and A03 print and reset. A99 declares the filter form, and Init defines the column styles named
 * by every DruP and DTVDru call.
 */
using System.Drawing;
using QualaTro.Algor;
using static QualaTro.Algor.Fonts;
using static QualaTro.Algor.Alignment;


namespace QualaTro.Report.M1.SprzetTransport2
{
    public class SITKONTOAUTO2 : ReportBase
    {
        /// <summary>
        /// Middle running net total: A01 adds to it, and only A03 prints and resets it. Because it
        /// is dynamic, it stays decimal once A00 sets it to 0m and A01 adds t[13].
        /// </summary>
        private dynamic s_net2;
        /// <summary>
        /// Grand net total: A00 zeroes it and A01 adds to it, but nothing here resets it
        /// afterwards. A00 prints it once, after SqlSorti.
        /// </summary>
        private dynamic s_net3;

        //------------------------------------------------------------------------
        // raport szczegolowy

        public void A90()               // algoritm M1_A90H0000.DAT
        {
            // ----------> pobranie naglowka firmy
            SqlSetCommand("SELECT nazwa1,nazwa2,miejsce,adres,numer,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma1 ", 0);
            // The company query uses slot 0, and its result is kept in TFirma before the main
            // query text is prepared.
            SqlOpenQuery(0);
            TFirma = ReadSelect(0);

            // ----------------- pobranie danych -------------------

            s1 = @"
            select
                   rpad(ks.konto,16,' ') as konto,
                   lpad(su1.nr_boczny,10,' ') as nr_boczny,
                   lpad(su1.nr_boczny,10,' ')||'  '||coalesce(su2.nr_boczny||'  ','')||su1.opis as marka,
                   kd.data,
                   extract(day from kd.data)::integer,
                   kg.grupa,
                   kd.numer,
                   kon.skrot,
                   rpad(kon.nip,14,' '),
                   kon.nr_kontr||'  '||coalesce(kon.nazwa1,'')||'  '||coalesce(kon.nazwa2,'') as kontrahent,
                   jm.jmiar,
                   coalesce(ks.ilosc,0) as ilosc,
                   coalesce(ks.cena1,0) as cena1,
                   coalesce(round(ks.ilosc*ks.cena1,2),0) as wart_netto,
                   modulf1.konto_space(ks.konto::text, pcil::integer[]) as konto_sp,
            	  ks.c_ind
            from zallelor_karty_drogowe_spec ks
            join zallelor_karty_drogowe kd on kd.id=ks.id_zallelor_karty_drogowe
            join zallelor_karty_grupy   kg on kg.id=kd.id_zallelor_karty_grupy
            join zallelor_slurz         su1 on su1.id=kd.id_zallelor_slurz
            left join zallelor_slurz         su2 on su2.id=kd.id_zallelor_slurz2
            left join ka_perso          pr on kd.id_ka_perso=pr.id
            left join kontr_os_kontakt kok on kok.id=kd.id_kontr_os_kontakt
            join mg_jmiar          jm on jm.id=ks.id_mg_jmiar
            join sl_vat            sl on sl.id=ks.id_sl_vat
            LEFT JOIN kontr_perso k_p ON k_p.id = ks.id_kontr_perso AND k_p.kp::text = ks.zlepr::text
            LEFT JOIN kontr kon ON kon.id = k_p.id_kontr AND k_p.kp::text = 'K'::text
            LEFT JOIN ka_perso per ON per.id = k_p.id_perso AND k_p.kp::text = 'P'::text
            left join
               (
                 select konto,max(pcil) as pcil
                 from (
                   select z.konto,string_to_array(length(p_konto)::text||','||cil,',')::int[] as pcil
                   from ( select q.konto as p_konto,comma_concat(ilosc::text) as cil
                          from ( select distinct on (p.konto,poz_anal) p.konto as konto, max(a.ilosc) as ilosc
                                 from ks_plan_kont p
                                 left join ks_struk_kont s on p.id=s.id_ks_plan_kont
                                 left join sl_anal a on a.id=s.id_sl_anal
                                 where (p.rok,p.ksiegi)=(:roka,:ksiegia)
                                 group by p.konto,poz_anal
                               ) q
                          group by q.konto
                        ) p
                  left join ks_zsz as z on position(p.p_konto in z.konto)=1 and (z.rok,ksiegi)=(:roka,:ksiegia)
                  where coalesce(z.konto,'-')<>'-'
                 ) x
                 group by konto
                ) q
                on trim(q.konto)=trim(ks.konto)
            WHERE TRUE and (kd.rok_kal,kd.mc_kal) between (:a_rokKal,:a_mcKal) and (:b_rokKal,:b_mcKal)
            order by konto,lpad(su2.nr_boczny,10,'0'),kd.data
            			";

            // Select-list positions are 0 konto, 1 nr_boczny, 2 marka, 3 data, 4 day of month, 5
            // grupa, 6 numer, 7 skrot, 8 nip, 9 kontrahent, 10 jmiar, 11 ilosc, 12 cena1, 13
            // wart_netto, 14 konto_sp and 15 c_ind. So 0, 1 and 3 here are the padded account, the
            // padded first side number and the card date.
            TOrder = Tabl(0, 1, 3);
            TKumul = Tabl(26, 16, 0);

            // When WarSelekt is non-empty it goes right after the text WHERE, which in the query
            // appears in uppercase only at the outer filter. The result reads WHERE <filter> AND
            // TRUE and (...). The aliases ks, su1, kd and k_p named in A99's fields all exist in
            // this query.
            if (WarSelekt != "") s1 = Replace(s1, "WHERE", "WHERE " + WarSelekt + " AND ");

            // The account subquery matches each ks_zsz account that begins with a chart account
            // (position = 1) for the chosen year and books. It builds pcil as [length of the chart
            // account, then the comma-joined max ilosc per analytic position], keeps the max array
            // per account and joins it on the trimmed account for konto_space. Accounts with no
            // match get a null pcil through the left join. Coalesce turns a missing quantity,
            // price or rounded product into 0.
            SqlSetCommand(s1); 
            // The period test compares (rok_kal, mc_kal) as tuples, year first. A start of (Y, 11)
            // and an end of (Y+1, 2) admit November and December of Y and January and February of
            // Y+1.
            SqlAddParameter("a_rokKal", rokKala); 
            SqlAddParameter("a_mcKal", mcKala); 
            SqlAddParameter("b_rokKal", rokKalb); 
            SqlAddParameter("b_mcKal", mcKalb); 
            // roka and ksiegia appear only in the account-structure subquery, where they pick the
            // chart year and books used for konto_sp. They do not filter the cards.
            SqlAddParameter("roka", roka); 
            SqlAddParameter("ksiegia", ksiegia); 
            // The main result is left open for the SqlSorti call in A00, which names the row t.
            SqlOpenQuery();

        } // algoritm M1_A90H0000

        //----------------------------------------------------------------------

        public void A91()               // algoritm M1_A91H0000.DAT
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Zestawienie pracy SiT";
            // The two subtitles are the start and end month-year of the same period that A90 binds
            // as a_ and b_ parameters.
            raport_nazwa_rm1 = MiesiacRok(mcKala, rokKala);
            raport_nazwa_rm2 = MiesiacRok(mcKalb, rokKalb);
            raport_selekcja = true;
            RunAlgor("NAGLOWEK0");

            //           1         2         3         4         5         6         7         8         9     1      1         2
            // 1234567890123456789012345678901234567890123456789012345678901234567890123456789012345678901234567890123456789012345678901234567890
            // Konto              Data  /   Gr / Nr  Kontrahent                  Jm        Ilosc       Cena   Wartosc netto
            // 01-23-4-56-789012  23           /                                szt   12 345,678   1 234,56   1 234 567,89

            DruP("p21", "Konto", "Nr boczny - marka", "Dz", "Gr", "Nr", "Kontrahent", "Jm", "Ilość", "Cena", "Wartość");
            // Each heading row passes ten texts, one per column of p21 and p22 in Init, and the
            // second row only adds netto under Wartość. The Jm heading sits over the seventh
            // column, where A01 prints t[15] (c_ind).
            DruP("p22", "     ", "                 ", "  ", "  ", "  ", "          ", "  ", "     ", "    ", " netto ");
        }

        //----------------------------------------------------------------------

        public void A00()               // algoritm M1_A00.DAT
        {
            // syntet keeps the form value when that variable is filled and becomes false
            // otherwise. Coalesce then replaces a null with false, so A01's syntet == false test
            // compares a real flag.
            syntet = IsVarNoEmpty("syntet") ? syntet : false;  // domyslnie szczegolowy

            syntet = Coalesce(syntet, false);

            selekcja = true;
            // The 90 here corresponds to A90, which opens the query that SqlSorti later reads, so
            // this call must come before SqlSorti.
            RunAlgor(raportShort, 90);

            // The 91 corresponds to A91, which sets the titles and the two heading rows.
            Header(raportShort, 91);

            // All three totals start at decimal zero, so the dynamic additions of t[13] in A01
            // stay decimal; starting at null would break the sums.
            s_net1 = 0m;
            s_net2 = 0m;
            s_net3 = 0m;

            //------------------------------------------------------------------

            SqlSorti("t", TOrder, TKumul);

            // The grand total row puts s_net3 in the tenth (Wartość) column. With no rows it is 0,
            // and p03's value format has a single space as its zero section.
            DruP("p03", "", "", "", "", "", "", "", "", "", s_net3);

            LineMove(1, 10);
            // Legend rows put the caption in the first column and each code text in the 31X second
            // column. The other eight values are blank only to fill p04's ten columns.
            DruP("p04", "Legenda:", "",    "", "", "", "", "", "", "", "");
            DruP("p04",     "", "EF - Efektywne", "", "", "", "", "", "", "", "");
            DruP("p04",     "", "DO - Dojazd"   , "", "", "", "", "", "", "", "");
            DruP("p04",     "", "PO - Postój"   , "", "", "", "", "", "", "", "");
            DruP("p04",     "", "KO - Konwój"   , "", "", "", "", "", "", "", "");
            DruP("p04",     "", "DZ - Za dzień" , "", "", "", "", "", "", "", "");
            DruP("p04",     "", "PM - Pozamiejska" , "", "", "", "", "", "", "", "");
            DruP("p04",     "", "KM - Za km"    , "", "", "", "", "", "", "", "");
            DruP("p04",     "", "TN - Za tone"  , "", "", "", "", "", "", "", "");
            DruP("p04",     "", "__ - --------" , "", "", "", "", "", "", "", "");

        } // algoritm M1_A00

        /// <summary>
        /// Handles the current row t, read by select-list position. It prints a detail line unless
        /// the report is synthetic, adds the code and net value to two tally tables and three
        /// totals, and remembers the labels that A02 and A03 use.
        /// </summary>
        public void A01()               // algoritm M1_A01.DAT
        {
            // In synthetic mode only the detail line is skipped; the tallies and totals below
            // still run, so the subtotals equal those of the detailed report.
            if (syntet == false)
            {
                // Columns printed are spaced account, side number with description, day, grupa,
                // card number, contractor short name, c_ind, quantity, price and net value.
                DruP("p01", t[14], t[2], t[4], t[5], t[6], t[7], t[15], t[11], t[12], t[13]);
            }
            // Adds the label "Razem: " + c_ind with quantity and net value to SUM_RODZ_PAL, the
            // table that A02 prints through tp and then removes.
            DTVAdd("SUM_RODZ_PAL", "Razem: " + t[15], t[11], t[13]);
            // Sends the same values with a different label to SUM_RODZ_PAL_ALL. Only A03 removes
            // that table, so it collects rows across A02 resets.
            DTVAdd("SUM_RODZ_PAL_ALL", "Razem konto: " + t[15], t[11], t[13]);
            // Example: rows worth 10.00 and 5.50 raise each of the three totals by 15.50. s_net1
            // and s_net2 return to 0 after A02 and A03 print them, while s_net3 keeps growing.
            s_net1 = s_net1 + t[13];
            s_net2 = s_net2 + t[13];
            s_net3 = s_net3 + t[13];
            // n_konto and n_sit hold the most recent row's spaced account and side-number text,
            // which A02 and A03 print as subtotal labels.
            n_konto = t[14];
            n_sit = t[2];
        } // algoritm M1_A01

        //----------------------------------------------------------------------

        public void A02()               // algoritm M1_A02.DAT
        {
            // tp has ten slots matching p05's ten columns. Slots 7, 8 and 10 take items 1, 2 and 3
            // of each entry, which are label, quantity and net value in DTVAdd order; the rest
            // hold -1.
            tp = Tabl(-1, -1, -1, -1, -1, -1, 1, 2, -1, 3);
            // The code tallies print before the subtotal line, so they appear above it.
            DTVDru("SUM_RODZ_PAL", "p05", "tp");
            // The subtotal row carries the last row's account and side-number text, with s_net1 in
            // the value column.
            DruP("p02", n_konto, n_sit, "", "", "", "", "", "", "", s_net1);
            // The reset comes after printing, so the next group starts from zero; swapping these
            // two lines would print 0.
            s_net1 = 0m;             
            // Removing the table lets the next group's DTVAdd calls start a fresh set of code
            // tallies.
            DTVRemove("SUM_RODZ_PAL");
        } // algoritm M1_A02

        //----------------------------------------------------------------------

        public void A03()               // algoritm M1_A03.DAT
        {
            // This uses the same column mapping as A02, so the label, quantity and value of each
            // tally land under Jm, Ilość and Wartość.
            tp = Tabl(-1, -1, -1, -1, -1, -1, 1, 2, -1, 3);
            DTVDru("SUM_RODZ_PAL_ALL", "p05", "tp");
            // The row shows only the account and s_net2, the sum of every A01 row since the last
            // A03 or A00's reset, in the bold p03 style.
            DruP("p03", n_konto, "", "", "", "", "", "", "", "", s_net2);
            // Zeroing here lets the next account's subtotal start fresh, while s_net3 keeps the
            // running grand sum.
            s_net2 = 0m;
            // Removing the table clears the account-level tallies that A01 adds through
            // SUM_RODZ_PAL_ALL.
            DTVRemove("SUM_RODZ_PAL_ALL");
        } // algoritm M1_A03

        //----------------------------------------------------------------------

        public void A99()               // algoritm M1_A99.DAT
        {
            // definicja obszaru dynamicznego
            // ==============================
            choiceList = "";
            dropDownStyle = 0;
            maskEdit = "";
            widocznosc = 3;

            varName = "rej";
            fieldName = "rej.rejestr";
            parName = "naz";
            // These length settings, colours and compare strings are shared by every WARS call
            // below.
            maxLength = 100;
            numLength = 10;
            dotLength = 0;

            // Colours are written as R;G;B strings, and the two backgrounds come with a gradient
            // style of 0.
            foreColor = "0;0;0";
            backColor1 = "230;232;222";
            backColor2 = "237;235;224";
            gradientStyle = 0;

            oper = "";
            equal = "";
            lessThen = "";
            greaterThen = "";

            sel_order = @"Select 1 as v, 'Rejestry' as k union   select 2 as v, 'S i T' as k union select 3 as v, 'Konto' as k union select 4 as v, 'Kontrahent' as k   order by v ";
            // Each list query returns v as the stored value and k, with o where present, as shown
            // text. sel_kontr shows the NIP in k but sorts by the short name in o.
            sel_sit = "select id as v, nr_boczny as k,opis as o from zallelor_slurz       order by k";
            sel_grupa = "select id as v, grupa     as k from zallelor_karty_grupy order by k";
            sel_kontr = "select id as v, nip       as k,skrot as o from kontr           order by o";
            // sel_dzial and sel_urz read the items of the dictionaries coded PKPDZIAL and
            // PKPGRUPA, and use kods both as value and as label prefix.
            sel_dzial = "select p.kods as v,p.kods||' - '||p.opis as k  from firma_slownik s left join firma_slownik_poz p on s.id=p.id_firma_slownik where s.kods='PKPDZIAL' order by p.kods";
            sel_urz = "select p.kods as v,p.kods||' - '||p.opis as k  from firma_slownik s left join firma_slownik_poz p on s.id=p.id_firma_slownik where s.kods='PKPGRUPA' order by p.kods";

            // The Konto filter is a text box bound to ks.konto, the specification account in A90's
            // query.
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "ks.konto", "ks.konto", "ks.konto", widocznosc, "Konto", foreColor, backColor1, backColor2, gradientStyle,
                    oper, equal, lessThen, greaterThen);

            WARS("ComboBox", maxLength, numLength, dotLength, sel_sit, dropDownStyle, maskEdit, "id_zallelor_slurz", "id_zallelor_slurz", "id_zallelor_slurz", widocznosc, "SiT", foreColor, backColor1, backColor2, gradientStyle,
                    oper, equal, lessThen, greaterThen);

            // Dział and Grupa urządzeń pass mask "C" and the fields su1.grupa_dzial and
            // su1.grupa_urz, where su1 is the inner join to zallelor_slurz in A90.
            WARS("ComboBox", maxLength, numLength, dotLength, sel_dzial, dropDownStyle, "C", "grupa_dzial", "su1.grupa_dzial", "id_zallelor_karty_grupy", widocznosc, "Dział", foreColor, backColor1, backColor2, gradientStyle,
                    oper, equal, lessThen, greaterThen);

            WARS("ComboBox", maxLength, numLength, dotLength, sel_urz, dropDownStyle,  "C", "grupa_urz", "su1.grupa_urz", "id_zallelor_karty_grupy", widocznosc, "Grupa urządzeń", foreColor, backColor1, backColor2, gradientStyle,
                    oper, equal, lessThen, greaterThen);

            WARS("ComboBox", maxLength, numLength, dotLength, sel_grupa, dropDownStyle, maskEdit, "id_zallelor_karty_grupy", "id_zallelor_karty_grupy", "id_zallelor_karty_grupy", widocznosc, "Rejestr", foreColor, backColor1, backColor2, gradientStyle,
                    oper, equal, lessThen, greaterThen);

            // The contractor list shows NIPs, but its field is k_p.id_kontr, and the list's v
            // column is kontr.id.
            WARS("ComboBox", maxLength, numLength, dotLength, sel_kontr, dropDownStyle, maskEdit, "k_p.id_kontr", "k_p.id_kontr", "k_p.id_kontr", widocznosc, "NIP kontrahenta", foreColor, backColor1, backColor2, gradientStyle,
                    oper, equal, lessThen, greaterThen);

            // The check box uses the variable name syntet, which A00 tests with IsVarNoEmpty. When
            // it is left empty, the report prints every detail line.
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "syntet", "", "", widocznosc, "Raport syntetyczny (tylko sumy)", foreColor, backColor1, backColor2, gradientStyle,
                    oper, equal, lessThen, greaterThen);

            ComboRokMc(true);
            ComboRokMc2(true);
        } // algoritm M1_A99

        //----------------------------------------------------------------------

        public override void Init()
        {
            // styl akapitu 'x00'
            Rtf("x00", "37X", Arial9, Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Repeated Rtf calls with one style name build that style column by column, so x00
            // gets three columns 37, 5 and 43 wide.
            Rtf("x00", "5X", Arial9, Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("x00", "43X", Arial9, Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // styl akapitu 'x01'
            Rtf("x01", "37X", Arial9, Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("x01", "5X", Arial9, Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("x01", "43X", Arial9, Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            //styl akapitu 'x02'
            Rtf("x02", "37X", Arial9, Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // x02 keeps x00's widths but aligns its columns left, right and centre.
            Rtf("x02", "5X", Arial9, Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("x02", "43X", Arial9, Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            //styl akapitu 'x03'
            Rtf("x03", "37X", Arial9, Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("x03", "5X", Arial9, Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            //podsumowanie
            Rtf("x03", "43X", Arial9, Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // styl akapitu 'x04'
            Rtf("x04", "37X", Arial9, Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("x04", "5X", Arial9, Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("x04", "43X", Arial9, Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p00 has ten columns like p21, but in Arial8 and with a 29-wide second column.
            Rtf("p00", "17X", Arial8, Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "29X", Arial8, Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "3X", Arial8, Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "3X", Arial8, Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "4X", Arial8, Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "13X", Arial8, Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "4X", Arial8, Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "6X", Arial8, Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "8X", Arial8, Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "10X", Arial8, Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // styl akapitu 'p21'
            Rtf("p21", "17X", Arial9, Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The heading widths sum to 17+30+3+3+4+13+4+6+8+10 = 98, one column per heading text
            // in A91.
            Rtf("p21", "30X", Arial9, Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "3X", Arial9, Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "3X", Arial9, Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "4X", Arial9, Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "13X", Arial9, Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "4X", Arial9, Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "6X", Arial9, Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "8X", Arial9, Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "10X", Arial9, Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // styl akapitu 'p22'
            Rtf("p22", "17X", Arial9, Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "30X", Arial9, Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "3X", Arial9, Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "3X", Arial9, Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "4X", Arial9, Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "13X", Arial9, Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "4X", Arial9, Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "6X", Arial9, Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "8X", Arial9, Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "10X", Arial9, Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // styl akapitu 'p01'
            Rtf("p01", "17X", Arial9, Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "30Z", Arial9, Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "1X", Arial9, Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "3X", Arial9, Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "4X", Arial9, Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "12Z", Arial9, Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "4X", Arial9, Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The three value columns share one format with positive, negative and zero sections.
            // The zero section is a single space, so a zero quantity, price or value prints blank
            // rather than 0.00.
            Rtf("p01", "{### ### ### ##0.00;-## ### ### ##0.00; }", Arial9, Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "{### ### ### ##0.00;-## ### ### ##0.00; }", Arial9, Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "{### ### ### ##0.00;-## ### ### ##0.00; }", Arial9, Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // styl akapitu 'p02'
            Rtf("p02", "17X", Arial9, Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p02 repeats p01's widths (17X, 30Z, 1X, 3X, 4X, 12Z, 4X and three number formats),
            // so subtotals line up under the detail values.
            Rtf("p02", "30Z", Arial9, Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "1X", Arial9, Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "3X", Arial9, Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "4X", Arial9, Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "12Z", Arial9, Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "4X", Arial9, Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // format liczby
            Rtf("p02", "{### ### ### ##0.00;-## ### ### ##0.00; }", Arial9, Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "{### ### ### ##0.00;-## ### ### ##0.00; }", Arial9, Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "{### ### ### ##0.00;-## ### ### ##0.00; }", Arial9, Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // styl akapitu 'p03'
            Rtf("p03", "17X", Arial9Bold, Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p03 is bold and uses a 32Z second column and a 13X sixth column, where p01 uses 30Z
            // and 12Z.
            Rtf("p03", "32Z", Arial9Bold, Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "1X", Arial9Bold, Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "3X", Arial9Bold, Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "4X", Arial9Bold, Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "13X", Arial9Bold, Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "4X", Arial9Bold, Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // format liczby netto
            Rtf("p03", "{### ### ### ##0.00;-## ### ### ##0.00; }", Arial9Bold, Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{### ### ### ##0.00;-## ### ### ##0.00; }", Arial9Bold, Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{### ### ### ##0.00;-## ### ### ##0.00; }", Arial9Bold, Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // ---------------- styl akapitu 'p04'
            //                    12345678901234567890. . . 1234  1234567 1234567890123456789012345            12 123,123
            //                    0         1         2         3         4         5         6         7         8         9         10
            Rtf("p04", "17X", Arial9, Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p04 differs from p03 in its 31X second column, which holds the legend texts, and in
            // its regular font.
            Rtf("p04", "31X", Arial9, Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "1X", Arial9, Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "3X", Arial9, Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "4X", Arial9, Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "13X", Arial9, Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "4X", Arial9, Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // format liczby
            Rtf("p04", "{### ### ### ##0.00;-## ### ### ##0.00; }", Arial9, Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{### ### ### ##0.00;-## ### ### ##0.00; }", Arial9, Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{### ### ### ##0.00;-## ### ### ##0.00; }", Arial9, Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // styl akapitu 'p05'
            Rtf("p05", "17X", Arial9, Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p05 repeats p01's widths, so the tp mapping puts tallied quantity and value under
            // the Ilość and Wartość headings.
            Rtf("p05", "30Z", Arial9, Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "1X", Arial9, Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "3X", Arial9, Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "4X", Arial9, Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "12Z", Arial9, Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "4X", Arial9, Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // format liczby
            Rtf("p05", "{### ### ### ##0.00;-## ### ### ##0.00; }", Arial9, Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "{### ### ### ##0.00;-## ### ### ##0.00; }", Arial9, Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "{### ### ### ##0.00;-## ### ### ##0.00; }", Arial9, Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            //----------------------------------------------------
            MarginesInit(1, 5, 5, 2);        // layout

            Orientacja(false);

            Skala(100, 100);

            SeparatorBeforeFirstColumn("x04", false);

            // Dane ogolne

            FormatRow("x01", 4, 0, 5, 4, 2);
            TopBorder("x01", 0, 3, 1, 4);
            BottomBorder("x01", 0, 3, 1, 2);
            FormatRow("x02", 0, 0, 5, 0, 0);
            FormatRow("x03", 0, 0, 5, 0, 0);
            FormatRow("x04", 1, 0, 5, 0, 2);
            BottomBorder("x04", 0, 3, 1, 2);

            SeparatorBeforeFirstColumn("p04", false);
            FormatRow("p21", 2, 0, 0, 0, 2);
            FormatRow("p22", 1, 0, 0, 0, 2);
            FormatRow("p01", 1, 0, 0, 0, 2);
            FormatRow("p02", 1, 0, 0, 1, 1);
            FormatRow("p03", 4, 0, 0, 2, 2);
            FormatRow("p04", 0, 0, 0, 2, 2);
            FormatRow("p05", 0, 0, 0, 1, 1);
            TopBorder("p21", 0, 10, 0, 2);
            BottomBorder("p21", 0, 10, 0, 2);
            TopBorder("p22", 0, 10, 0, 2);
            BottomBorder("p22", 0, 10, 0, 2);
            TopBorder("p01", 0, 10, 0, 2);
            BottomBorder("p01", 0, 10, 0, 2, 15);
            // p02 and p05 share border arguments 1,1, so the code tallies and the subtotal beneath
            // them get the same frame.
            TopBorder("p02", 0, 10, 1, 1);
            BottomBorder("p02", 0, 10, 1, 1);
            TopBorder("p03", 0, 10, 2, 2);
            BottomBorder("p03", 0, 10, 2, 2);
            TopBorder("p05", 0, 10, 1, 1);
            BottomBorder("p05", 0, 10, 1, 1);
        }
    }
}
