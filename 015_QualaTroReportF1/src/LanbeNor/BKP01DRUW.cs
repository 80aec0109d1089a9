/*
 * Prints a paged listing of entries for one period, followed by a summary block of WN and MA
 * turnover and balances, using SQL, layout and printing helpers inherited from ReportBase. A91
 * reads a period string from the active toolbar panel, decodes two integers from it in the
 * database and prints the title fields and the column captions. A00 drives the run: it resets the
 * line counter, sets column visibility, opens the main query through A90, registers header and
 * footer, hands the name t to SqlSorti and prints the totals. A01 prints one numbered line from
 * the array t, so it relies on the counter lp and on t as A00 left them. Init declares the cells
 * of every row style that the DruP calls later fill by position.
 */
using System.Linq;
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.F1.LanbeNor
{
    /// <summary>
    /// Row style names tie the methods together: p01 and p02 are the caption rows filled in A91,
    /// p03 is the detail row filled in A01, and n01 and n02 are the summary rows filled in A00,
    /// while p00 and n00 only receive cell formats in Init.
    /// </summary>
    public class BKP01DRUW : ReportBase
    {
        /// <summary>
        /// The column order of this SELECT fixes the layout of t. Positions 0 to 21 run from status
        /// to the order text, and A01 prints them in that order after the line number, so adding,
        /// removing or reordering a column here shifts every later cell of p03 and puts the
        /// captions from A91 out of line.
        /// </summary>
        public void A90()
        {
            // All joins are left joins, so an entry without a contractor, currency or order still
            // appears, with nulls in those columns. The NIP comes from kontr when present and from
            // ka_perso otherwise. Both parts of the order text are coalesced to empty strings, so
            // an entry with no joined order shows "-" instead of null. Sorting is by kb, then sd
            // and ndowo, then pozyc and lporz, and the last two are not among the selected
            // columns.
            s20 = @"
            	 SELECT xxx.status, xxx.koszty, xxx.kb, xxx.nr_rap,
                 	  xxx.sd, xxx.ndowo, xxx.opera, xxx.konto, xxx.kwota,xxx.nr_dowodu,
            	       xxx.zlepr,coalesce(k.nip,p.nip),
            	       xxx.d_dowodu, xxx.d_vat, xxx.term_p, xxx.opis,w.symbw,
            		  xxx.data_kurs,xxx.nr_tabeli,xxx.kurs,xxx.kwotaw,
            			coalesce(zle.nr_zlece,'')||'-'||coalesce(zle.opis,'')
            	FROM :select
            	left join kontr_perso k_p on k_p.id=xxx.id_kontr_perso
            	left join kontr k on k.id=k_p.id_kontr
            	left join ka_perso p on p.id=k_p.id_perso
            	left join ks_waluta w on w.id=xxx.id_ks_waluta
            	left join sl_zlece zle on zle.id=xxx.id_sl_zlece
                 ORDER BY xxx.kb,xxx.sd,xxx.ndowo,xxx.pozyc,xxx.lporz
            	 ";
            // The main query is opened here, inside A00, before Header, Footer and the SqlSorti
            // call that follow it there.
            SqlSetCommand(s20);
            SqlOpenQuery();
        }

        /// <summary>
        /// Builds the page header: the fixed title and flags, the month and year decoded from the
        /// selected period, the shared NAGLOWEK1 block and two stacked lines of column captions.
        /// </summary>
        public void A91()
        {
            // Only the KP01 and KP01V1 panels are read. Under any other panel ZakresOd keeps its
            // earlier value, and the period query below runs on that value.
            if (PanelName() == "KP01")
            {
                ZakresOd = GetToolStripValue("KP01", "KP01_prrmm");
            }
            else if (PanelName() == "KP01V1")
            {
                ZakresOd = GetToolStripValue("KP01V1", "KP01V1_prrmm");
            }

            // The database extracts two integers by position: characters 2 to 5, and characters 9
            // and 10 after every ')' has been removed. For a string 'x1234abc56)' this gives 1234
            // and 56. A slice that is empty or not numeric makes the ::int cast raise an error.
            SqlSetCommand(" select substring(:_okresod from 2 for 4)::int, substring(replace(:_okresod,')','') from 9 for 2)::int ");
            SqlAddParameter("_okresod", ZakresOd);
            SqlOpenQuery(2);
            // TZakres[0] holds the first extracted integer and TZakres[1] the second. The cast
            // expects ReadSelect(2) to return the row as an object array.
            TZakres = (object[])ReadSelect(2);
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Przeglądanie obrotów";
            raport_selekcja = true;
            // MiesiacRok receives the second extracted value first and the first value second, the
            // reverse of the query order.
            raport_nazwa_rm1 = MiesiacRok(TZakres[1], TZakres[0]);
            raport_nazwa_rm2 = "";
            RunAlgor("NAGLOWEK1", 0);
            // p01 and p02 each carry 23 captions, one for each cell of the p rows. p02 continues
            // p01 word by word, so 'Numer' above 'faktury' and 'Data' above 'dowodu' form two-line
            // captions, and any new column needs an entry in both calls.
            DruP("p01", "Lp.", "S", "K", "K/B", "Nr ", "SD", "ND", "O", "Konto", "Kwota", "Numer     ",
                        "K/P", "NIP ", "Data  ", "Data", "Termin   ", "Opis", "Symbol", "Data", "Nr", "Kurs", "Kwota ",
                        "Zlecenie");
            DruP("p02", "", "", "", "", "K/B", "", "", "", "", "", "faktury", "", "", "dowodu", "VAT ",
                        "płatności", "    ", "waluty", "kursu", "tabeli", "", "waluty", "        ");
        }
        /// <summary>
        /// Sets p to 1. No other method in this class reads p.
        /// </summary>
        public void A92()
        {
            p = 1;
        }

        /// <summary>
        /// Runs the report. It resets the counter, sets column visibility, opens the main query,
        /// registers header and footer, hands t to SqlSorti, then computes the WN and MA totals and
        /// prints them as two caption-and-value pairs.
        /// </summary>
        public void A00()
        {
            sum = 0;
            lp = 0;
            // Columns p00 to p22 follow the cell order of the p03 row. The flag is false only for
            // Status, Koszty, Opis and Zlecenie, and true for the other 19 columns.
            ColumnHide("p00", "Lp", true);
            ColumnHide("p01", "Status", false);
            ColumnHide("p02", "Koszty", false);
            ColumnHide("p03", "K/B", true);
            ColumnHide("p04", "NR KB", true);
            ColumnHide("p05", "SD", true);
            ColumnHide("p06", "ND", true);
            ColumnHide("p07", "Operacja", true);
            ColumnHide("p08", "Konto", true);
            ColumnHide("p09", "Kwota", true);
            ColumnHide("p10", "Nr faktury", true);
            ColumnHide("p11", "K/P", true);
            ColumnHide("p12", "NIP", true);
            ColumnHide("p13", "Data dowodu", true);
            ColumnHide("p14", "Data VAT", true);
            ColumnHide("p15", "Termin płatności", true);
            ColumnHide("p16", "Opis", false);
            ColumnHide("p17", "Symbol waluty", true);
            ColumnHide("p18", "Data kursu", true);
            ColumnHide("p19", "Nr tabeli", true);
            ColumnHide("p20", "Kurs", true);
            ColumnHide("p21", "Kwota waluty", true);
            ColumnHide("p22", "Zlecenie", false);

            // raport holds the report name passed to Header and Footer below.
            raport = "BKP01DRUW";
            A90();
            Header(raport, 91);
            Footer(raport, 92);
            // TOrder and TKumul are both built by Tabl(0). SqlSorti receives the name "t", the
            // same name as the array A01 indexes, together with these two tables.
            TOrder = Tabl(0);
            TKumul = Tabl(0);
            SqlSorti("t", TOrder, TKumul);
            // These aggregates are passed to ViewerSum: the record count, then WN as opera 1
            // amounts minus opera 3 amounts, and MA as opera 2 amounts minus opera 4 amounts, with
            // the last two sums repeating this on kwotaw. The PostgreSQL operator !~ is a
            // regular-expression non-match, so rows whose sd contains BO add 0 to all four sums
            // but are still counted by COUNT(1). Any other opera value also adds 0.
            sumy = @"COUNT(1),
            		sum(
            			case when opera=1 and sd!~'BO' then kwota
            		    	when opera=3 and sd!~'BO' then -kwota
                    		else 0 end) as wn,
            	 	sum(
            			case when opera=2 and sd!~'BO' then kwota
            			when opera=4 and sd!~'BO' then -kwota
            			else 0 end) as ma,
            		sum(
            			case when opera=1 and sd!~'BO' then kwotaw
            		    	when opera=3 and sd!~'BO' then -kwotaw
                    		else 0 end) as wnw,
            	 	sum(
            			case when opera=2 and sd!~'BO' then kwotaw
            			when opera=4 and sd!~'BO' then -kwotaw
            			else 0 end) as maw
            		";
            // SumyC mirrors the five aggregates, a count of 0 followed by four decimal zeros, and
            // is passed to CoalesceT together with the ViewerSum result. In Sumy2, position 0 is
            // the count and positions 1 to 4 are the four sums.
            SumyC = Tabl(0, 0.0m, 0.0m, 0.0m, 0.0m);
            Sumy2 = CoalesceT(ViewerSum(sumy), SumyC);
            wn = Sumy2[1];
            ma = Sumy2[2];
            wnw = Sumy2[3];
            maw = Sumy2[4];
            // s and sw are the net WN minus MA balances of kwota and of kwotaw respectively.
            s = wn - ma;
            sw = wnw - maw;
            // The net is shown on one side only. For wn 500 and ma 800, s is -300, so saldo_wn is
            // 0 and saldo_ma is 300. When s is 0, both sides are 0.
            saldo_wn = (s > 0 ? s : 0);
            saldo_ma = (s < 0 ? -s : 0);
            // The kwotaw balance is split the same way but on its own, so its side can differ from
            // the side of s.
            saldo_wnw = (sw > 0 ? sw : 0);
            saldo_maw = (sw < 0 ? -sw : 0);

            // Captions and values sit at positions 1, 3, 5 and 7, with empty cells between them.
            // In n02 these are the cells that Init gives the numeric pattern.
            DruP("n01", "", "Obroty WN", "", "Obroty MA", "", "Saldo WN", "", "Saldo Ma");
            DruP("n02", "", wn, "", ma, "", saldo_wn, "", saldo_ma);
            // LineMove(0, 2) separates the two caption-and-value pairs, so the kwotaw block prints
            // after the kwota block. The $$ captions label the second pair.
            LineMove(0, 2);
            DruP("n01", "", "Obroty WN $$", "", "Obroty MA $$", "", "Saldo WN $$", "", "Saldo Ma $$");
            DruP("n02", "", wnw, "", maw, "", saldo_wnw, "", saldo_maw);
        }

        /// <summary>
        /// Prints one detail line into the 23 cells of p03: the running number lp, then t[0] to
        /// t[21] in the column order of the A90 SELECT.
        /// </summary>
        public void A01()
        {
            // lp is incremented before printing, so after A00 resets it to 0 the numbering starts
            // at 1.
            lp += 1;
            DruP("p03", lp, t[0], t[1], t[2], t[3], t[4], t[5], t[6], t[7], t[8], t[9], t[10], t[11], t[12], t[13], t[14], t[15], t[16],
                  t[17], t[18], t[19], t[20], t[21]);
        }
        /// <summary>
        /// Sets x to 1. Nothing else in this class reads x.
        /// </summary>
        public void A99()
        {
            x = 1;
        }

        /// <summary>
        /// Declares each row style cell by cell, one Rtf call per cell. The order of the calls is
        /// the cell order that DruP values and ColumnHide indexes are matched against, so inserting
        /// or removing a call shifts every later cell. Each p row has 23 calls, n00 and n01 have
        /// 10, and n02 has 10.
        /// </summary>
        public override void Init()
        {
            // p00 uses red colours, and several of its widths differ from p01 and p02. For
            // example, cell 16 is 24X here but 7X there, and cell 10 is 16X here but 15X there.
            Rtf("p00", "5X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "1X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "1X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "5X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "3X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "4X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "4X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "1X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "16X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "10X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "16X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "2X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "10X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "7X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "7X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "7X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "24X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "5X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "7X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "5X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "6X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "9X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "19X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);

            // p01 and p02 are the caption rows printed by A91, centred in dark blue. They match
            // cell for cell except the last, which is 19X in p01 and 17X in p02.
            Rtf("p01", "5X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p01", "1X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p01", "1X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p01", "5X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p01", "3X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p01", "4X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p01", "4X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p01", "1X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p01", "16X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p01", "10X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p01", "15X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p01", "2X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p01", "10X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p01", "7X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p01", "7X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p01", "7X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p01", "7X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p01", "6X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p01", "8X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p01", "5X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p01", "6X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p01", "9X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p01", "19X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);

            Rtf("p02", "5X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p02", "1X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p02", "1X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p02", "5X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p02", "3X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p02", "4X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p02", "4X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p02", "1X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p02", "16X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p02", "10X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p02", "15X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p02", "2X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p02", "10X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p02", "7X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p02", "7X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p02", "7X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p02", "7X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p02", "6X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p02", "8X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p02", "5X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p02", "6X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p02", "9X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p02", "17X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);

            // p03 is the detail row filled by A01: cell 0 holds lp, and cell n+1 holds t[n]. Cell
            // 0 is left-aligned with LEFTB, and most of the others are right-aligned.
            Rtf("p03", "5X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.LEFTB, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "1X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "L", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "5X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "3X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "4X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "4X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "1X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "16X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Cell 9 (kwota) and cell 21 (kwotaw) use a two-decimal numeric pattern with separate
            // positive and negative sections. The other cells use width patterns ending in X, Z or
            // L, or date patterns.
            Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00;}", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.LEFTB, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "20Z", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "2X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "13X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Cells 13 to 15 (d_dowodu, d_vat, term_p) and cell 18 (data_kurs) use the yyyyMMdd
            // date pattern after the A prefix.
            Rtf("p03", "AyyyyMMdd", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "AyyyyMMdd", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "AyyyyMMdd", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "26Z", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "6X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "AyyyyMMdd", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "5X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "6X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00;}", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.LEFTB, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "19X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // n00 and n01 define ten centred cells each, n00 in red and n01 in dark blue. Neither
            // is bold, unlike the p rows, and A00 fills the first eight cells of n01.
            Rtf("n00", "8X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("n00", "8X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("n00", "8X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("n00", "8X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("n00", "7X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("n00", "8X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("n00", "8X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("n00", "8X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("n00", "8X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("n00", "7X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, false, KnownColor.Red, KnownColor.Red, KnownColor.White);

            Rtf("n01", "8X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("n01", "8X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("n01", "8X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("n01", "8X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("n01", "7X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("n01", "8X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("n01", "8X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("n01", "8X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("n01", "8X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("n01", "7X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            // n02 alternates text and numeric cells. Positions 1, 3, 5 and 7 carry the numeric
            // pattern, which is where A00 places wn, ma and the two balance values in each pair.
            Rtf("n02", "8X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("n02", "{###### ### ##0.00;-###### ### ##0.00;}", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.LEFTB, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("n02", "8X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("n02", "{###### ### ##0.00;-###### ### ##0.00;}", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.LEFTB, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("n02", "7X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("n02", "{###### ### ##0.00;-###### ### ##0.00;}", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.LEFTB, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("n02", "8X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("n02", "{###### ### ##0.00;-###### ### ##0.00;}", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.LEFTB, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("n02", "8X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("n02", "7X", Eden.Algor.Fonts.Arial8, Eden.Algor.Alignment.CENTER, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);

            Rozmiar(100, 0);
            MarginesInit(0, 4, 4, 2);
            Orientacja(true);
            Skala(1, 100);
            // The separator before the first column is switched off for p00, n00, n01 and n02. No
            // such call is made here for p01 to p03.
            SeparatorBeforeFirstColumn("p00", false);
            SeparatorBeforeFirstColumn("n00", false);
            SeparatorBeforeFirstColumn("n01", false);
            SeparatorBeforeFirstColumn("n02", false);
            // The three p rows share the CourierNew12 and black settings. They differ only in the
            // second argument: 2 for p01, 1 for p02 and 4 for p03.
            FormatRow("p01", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p02", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p03", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // p01, p02 and p03 get top and bottom borders with range arguments 0 and 23, while n01
            // and n02 below use 0 and 0.
            TopBorder("p01", 0, 23, 0, 2, KnownColor.Black);
            BottomBorder("p01", 0, 23, 0, 2, 0, KnownColor.Black);
            TopBorder("p02", 0, 23, 0, 2, KnownColor.Black);
            BottomBorder("p02", 0, 23, 0, 2, 0, KnownColor.Black);
            TopBorder("p03", 0, 23, 0, 2, KnownColor.Black);
            BottomBorder("p03", 0, 23, 0, 2, 0, KnownColor.Black);
            FormatRow("n01", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("n02", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("n01", 0, 0, 0, 2, KnownColor.Black);
            BottomBorder("n01", 0, 0, 0, 2, 0, KnownColor.Black);
            TopBorder("n02", 0, 0, 0, 2, KnownColor.Black);
            BottomBorder("n02", 0, 0, 0, 2, 0, KnownColor.Black);
        }
    }

}
