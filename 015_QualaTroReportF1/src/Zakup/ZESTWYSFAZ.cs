/*
 * Builds a control listing of shipments that compares the galvanizing and transport costs recorded
 * on each shipment with the net amounts of the invoice positions linked to it, and labels every
 * row with a status text. A99 declares the selection controls: a report-type combo and two flags.
 * A00 drives a run. It fills in defaults, rejects a mass check for any type but galvanizing costs,
 * sets column visibility, then calls A90 to choose and open one of four SQL queries and A91 to
 * print the column headings. Each result row then reaches A01, which prints it unless only errors
 * were asked for. Init defines the widths, formats and borders of the header rows and the data
 * row.
 */
using System.Linq;
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.F1.Zakup
{
    /// <summary>
    /// The report state (rodz_zest, blad, blad_masa, s1 to s4, WarSelekt and the period values)
    /// lives on the base class and is shared by the methods below.
    /// </summary>
    public class ZESTWYSFAZ : ReportBase
    {
        /// <summary>
        /// Declares the selection controls, each through one WARS call: a combo box bound to
        /// rodz_zest and two check boxes bound to blad and blad_masa. Their values are read later
        /// by A00, A90 and A01.
        /// </summary>
        public void A99()
        {
            // Shared default arguments that are passed into the WARS calls below in place of
            // writing each literal out.
            choiceList = "";
            dropDownStyle = 0;
            maskEdit = "";
            widocznosc = 3;
            varName = "kon";
            fieldName = "kontr.nip";
            parName = "nip";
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
            // Four code/label pairs joined by UNION and sorted by label k. The code v is what
            // lands in rodz_zest, and it is the exact string that A00 and A90 compare against.
            sel_com = @"select 'TRANSDOOCYNK' as v,'Transport do ocynkowni' as k
            				union
            				select 'TRANSZOCYNK' as v,'Transport z ocynkowni' as k
            				union
            				select 'TRANSDOKLIENT' as v,'Transport do klienta' as k
            				union
            				select 'KOSZTOCYNK' as v,'Koszty cynkowania' as k
            				order by k ";
            // The default is the label "Koszty cynkowania", whose code KOSZTOCYNK is also the
            // value A00 falls back to when rodz_zest is empty.
            WARS(typeof(string), "ComboBox", maxLength, numLength, dotLength, sel_com, 1, maskEdit, "rodz_zest", "", "", widocznosc, "Rodzaj zestawienia", foreColor, backColor1, backColor2, gradientStyle, "=", "Koszty cynkowania", lessThen, greaterThen);
            // The error-only flag defaults to "0". A01 reads it to drop rows whose status text
            // contains OK.
            WARS(typeof(string), "CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "blad", "", "", 1, "Tylko błedy?", foreColor, backColor1, backColor2, gradientStyle, "=", "0", lessThen, greaterThen);
            // The mass-check flag also defaults to "0". A00 refuses to run when it is set for any
            // type other than KOSZTOCYNK, because only query s1 produces mass values.
            WARS(typeof(string), "CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "blad_masa", "", "", 1, "Drukuj kontrole mas ?", foreColor, backColor1, backColor2, gradientStyle, "=", "0", lessThen, greaterThen);
            ComboRokMc(true);
            ComboRokMc2(true, 1);
        }
        /// <summary>
        /// Prepares all four query texts, sends exactly one of them to SqlSetCommand according to
        /// rodz_zest, binds the four period parameters and opens the result. Every query returns
        /// nine columns in the same order, so A01 and the p03 layout in Init serve all four.
        /// </summary>
        public void A90()
        {
            // Galvanizing costs, one row per shipment with ocynkownia true. The inner query joins
            // KOSZTOCYNK invoice positions and folds their ids into the array idy. The middle
            // level uses idy to sum k_netto and ilosc and to list invoice numbers. Status
            // precedence: ROZLICZONA in opis wins, then an amount mismatch, then missing data.
            // Both amounts null become 0 on each side, fall past the mismatch test and give
            // 'Wysyłka bez faktury'. A cost of 100 with no invoice compares 100 to 0 and reports
            // the mismatch instead. cena_za_kg is cost divided by galvanized mass, for example
            // 500/250 = 2, and is 0 when the mass is 0.
            s1 = @"
            	select *,case when masa_o_cynk =0 then 0 else k_cynkowania/masa_o_cynk end as cena_za_kg from (
            		select lporz||'/'||rok_kal as nr_wys,
            		k_cynkowania,
            		k_transport,
            		(select comma_concat(lp_fak||'/'||lp )
            					from
            						(select f3.lp_fak::text,row_number() over (order by p3.id)::text as lp
            							from ks_faz_poz p3
            							left join ks_faz f3 on f3.id=p3.id_ks_faz where p3.id = any(idy))
            						x ) as nr_fak,
            		(Select sum(p.k_netto) from ks_faz_poz p where id = any(idy)) as k_netto,
            		case when opis ~ 'ROZLICZONA' then 'OK-rozliczona ręcznie'
            			when coalesce(k_cynkowania,0.0)<>coalesce((Select sum(p.k_netto) from ks_faz_poz p where id = any(idy)),0.0) then 'Kwota cynkowania różna od kwoty faktury'
            			when k_cynkowania is null or (Select sum(p.k_netto) from ks_faz_poz p where id = any(idy)) is null  then 'Wysyłka bez faktury'
            			else 'OK' end
            		as blad,
            		f_w_n_kmk_c as masa_o_kmk,
            		coalesce((Select sum(coalesce(p.ilosc,0)) from ks_faz_poz p where id = any(idy)),0) as masa_o_cynk
            		from (
            		select w.lporz,
            			w.rok_kal,
            			k_cynkowania,
            			k_transport,
            			w.opis,
            			(coalesce(w_b_kmk,0)-coalesce(w_b_kmk_c,0) - coalesce(w_t_kmk,0) + coalesce(w_t_kmk_c,0)) as f_w_n_kmk_c,
            			string_to_array(comma_concat(p.id::text),',')::bigint[] as idy
             		from kraty.kr_wysylki w
            		left join ks_faz_poz p on name_table='KOSZTOCYNK' and p.id_table=w.id
            		where  w.ocynkownia=true
            		and (extract(year from datawys),extract(month from datawys)) BETWEEN (:a_rok,:a_mc) AND (:b_rok,:b_mc)
            		group by w.lporz,w.rok_kal,k_cynkowania,k_transport,w.opis,(coalesce(w_b_kmk,0)-coalesce(w_b_kmk_c,0) - coalesce(w_t_kmk,0) + coalesce(w_t_kmk_c,0))
            			order by lpad(w.lporz::text,4,'0')||'/'||w.rok_kal) xxx ) yyy
             ";
            // Transport to the galvanizer: shipments with ocynkownia true, left-joined to
            // TRANSDOOCYNK positions. With no grouping, a shipment linked to several positions
            // yields one row per position, and each row compares k_transport with that single
            // position's k_netto. nr_fak is built as lp_fak/position number within its invoice
            // (row_number over p1.id)/rok_fak. The three mass columns are empty strings so that
            // the column count matches s1.
            s2 = @"
             	 	select w.lporz||'/'||w.rok_kal as nr_wys,
            		k_cynkowania,
            		k_transport,
            		lp_fak||'/'||(select x.lporz from (select p1.id, row_number() over ( partition  by id_ks_faz order by p1.id ) as lporz
            				from ks_faz_poz p1
            				left join ks_faz f on f.id=p1.id_ks_faz
            				where p1.id_ks_faz = p.id_ks_faz ) x where x.id = p.id )||'/'||f.rok_fak as nr_fak,
            		p.k_netto,
            		case when w.opis ~ 'ROZLICZONA' then 'OK-rozliczona ręcznie'
            			when coalesce(k_transport,0.0)<>coalesce(p.k_netto,0.0) then 'Kwota transportu różna od kwoty faktury'
            			when k_transport is null  then 'Wysyłka bez faktury'
            			else 'OK' end
            		as blad,
            		'' as masa_o_kmk,
            		'' as masa_o_cynk,
            		'' as cena_za_kg
             		from kraty.kr_wysylki w
            		left join ks_faz_poz p on name_table='TRANSDOOCYNK' and p.id_table=w.id
            		left join ks_faz f on f.id=p.id_ks_faz
            		where  w.ocynkownia=true
            		and (extract(year from datawys),extract(month from datawys)) BETWEEN (:a_rok,:a_mc) AND (:b_rok,:b_mc)
            		order by lpad(w.lporz::text,4,'0')||'/'||w.rok_kal
             ";
            // Transport to the customer: shipments with ocynkownia false, joined to TRANSDOKLIENT
            // positions. The galvanizing cost column is the literal 0.0. The status and
            // invoice-number logic is the same as in s2.
            s3 = @"
             	 	 	select w.lporz||'/'||w.rok_kal as nr_wys,
            				0.0,
            				k_transport,
            				lp_fak||'/'||(select x.lporz from (select p1.id, row_number() over ( partition  by id_ks_faz order by p1.id ) as lporz
            								from ks_faz_poz p1
            								left join ks_faz f on f.id=p1.id_ks_faz
            								where p1.id_ks_faz = p.id_ks_faz ) x where x.id = p.id )||'/'||f.rok_fak as nr_fak,
            				p.k_netto,
            				case when w.opis ~ 'ROZLICZONA' then 'OK-rozliczona ręcznie'
            					when coalesce(k_transport,0.0)<>coalesce(p.k_netto,0.0) then 'Kwota transportu różna od kwoty faktury'
            					when k_transport is null  then 'Wysyłka bez faktury'
            				else 'OK' end
            			as blad,
            		'' as masa_o_kmk,
            		'' as masa_o_cynk,
            		'' as cena_za_kg
             		from kraty.kr_wysylki w
            		left join ks_faz_poz p on name_table='TRANSDOKLIENT' and p.id_table=w.id
            		left join ks_faz f on f.id=p.id_ks_faz
            		where  w.ocynkownia=false
            		and (extract(year from datawys),extract(month from datawys)) BETWEEN (:a_rok,:a_mc) AND (:b_rok,:b_mc)
            		order by lpad(w.lporz::text,4,'0')||'/'||w.rok_kal
             ";
            // Return transport from the galvanizer, read from kraty.kr_wysylki_powrot joined to
            // TRANSZOCYNK positions. The period filter uses datapow, and no ocynkownia condition
            // applies. Sorting pads lporz to four digits, so 7 becomes 0007 and sorts before 0012,
            // whereas the plain text "7" would sort after "12".
            s4 = @"
             	select w.lporz||'/'||w.rok_kal as nr_wys,
            				0.0,
            				k_transport,
            				lp_fak||'/'||(select x.lporz from (select p1.id, row_number() over ( partition  by id_ks_faz order by p1.id ) as lporz
            								from ks_faz_poz p1
            								left join ks_faz f on f.id=p1.id_ks_faz
            								where p1.id_ks_faz = p.id_ks_faz ) x where x.id = p.id )||'/'||f.rok_fak as nr_fak,
            				p.k_netto,
            				case when w.opis ~ 'ROZLICZONA' then 'OK-rozliczona ręcznie'
            					when coalesce(k_transport,0.0)<>coalesce(p.k_netto,0.0) then 'Kwota transportu różna od kwoty faktury'
            					when k_transport is null  then 'Wysyłka bez faktury'
            				else 'OK' end
            			as blad,
            		'' as masa_o_kmk,
            		'' as masa_o_cynk,
            		'' as cena_za_kg
             		from kraty.kr_wysylki_powrot w
            		left join ks_faz_poz p on name_table='TRANSZOCYNK' and p.id_table=w.id
            		left join ks_faz f on f.id=p.id_ks_faz
            		where
            		 (extract(year from datapow),extract(month from datapow)) BETWEEN (:a_rok,:a_mc) AND (:b_rok,:b_mc)
            		order by lpad(w.lporz::text,4,'0')||'/'||w.rok_kal
             ";
            // The four branches test distinct codes, so at most one query text reaches
            // SqlSetCommand. A00 guarantees rodz_zest is not empty before calling this method.
            if (rodz_zest == "KOSZTOCYNK")
            {
                if (WarSelekt != "")
                {
                    // A non-empty WarSelekt is handed to Replace so that "WHERE <WarSelekt> AND "
                    // takes the place of the WHERE keyword, placing the user selection in front of
                    // the query's own conditions.
                    s1 = Replace(s1, "WHERE", "WHERE " + WarSelekt + " AND ");
                }
                SqlSetCommand(s1);
            }
            if (rodz_zest == "TRANSDOOCYNK")
            {
                if (WarSelekt != "")
                {
                    s2 = Replace(s2, "WHERE", "WHERE " + WarSelekt + " AND ");
                }
                SqlSetCommand(s2);
            }
            if (rodz_zest == "TRANSDOKLIENT")
            {
                if (WarSelekt != "")
                {
                    s3 = Replace(s3, "WHERE", "WHERE " + WarSelekt + " AND ");
                }
                SqlSetCommand(s3);
            }
            if (rodz_zest == "TRANSZOCYNK")
            {
                if (WarSelekt != "")
                {
                    s4 = Replace(s4, "WHERE", "WHERE " + WarSelekt + " AND ");
                }
                SqlSetCommand(s4);
            }
            // Every query compares (year, month) pairs as rows, which orders them year first. A
            // range from month 11 of year N to month 2 of year N+1 therefore includes month 1 of
            // year N+1. The same four values serve whichever branch ran.
            SqlAddParameter("a_rok", rokKala);
            SqlAddParameter("a_mc", mcKala);
            SqlAddParameter("b_rok", rokKalb);
            SqlAddParameter("b_mc", mcKalb);
            SqlOpenQuery(0, null);
        }
        /// <summary>
        /// Sets the report title and flags, runs the NAGLOWEK0 algorithm, then prints the two
        /// heading rows. A00 calls it once with selekcja set to true.
        /// </summary>
        public void A91()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Zestawienie kontrolne wysyłek";
            raport_selekcja = true;
            raport_nazwa_rm1 = "";
            raport_nazwa_rm2 = "";
            RunAlgor("NAGLOWEK0", 0);
            // Two heading rows, each with nine labels, one per result column in query order. They
            // are styled by the p01 and p02 definitions in Init.
            DruP("p01", "Numer  ", "Koszty    ", "Koszty   ", "Faktura          ", "Kwota  ", "Błąd", "Masa", "Masa      ", "Cana");
            DruP("p02", "wysyłki", "cynkowania", "transportu", "Lp/nr poz/RRRR ", "faktury", "    ", "KMK ", "ocynkownia", "za kg");
        }
        public void A92()
        {
            x = 2;
        }
        /// <summary>
        /// Runs the report. It validates the selection, configures the columns, opens the query
        /// through A90, prints the headings through A91, registers the header and footer, and
        /// starts row iteration.
        /// </summary>
        public void A00()
        {
            // Empty selections get defaults: the galvanizing-cost type and both flags off.
            if (IsEmpty(rodz_zest))
            {
                rodz_zest = "KOSZTOCYNK";
            }
            if (IsEmpty(blad))
            {
                blad = false;
            }
            if (IsEmpty(blad_masa))
            {
                blad_masa = false;
            }
            // Only s1 computes masses, so the mass check is rejected for the other three types.
            // The method returns before any query is built or opened.
            if (blad_masa && rodz_zest != "KOSZTOCYNK")
            {
                ShowM("Kontrola mas możliwa tylko dla wersji wydruku 'Koszty cynkowania'\n Raport nie może być wykonany.", "Komunikat", 0);
                return;
            }
            // One ColumnHide call per printed column, named by position p00 to p08 and by caption,
            // matching the nine query columns.
            ColumnHide("p00", "Numer wysyłki", true);
            // The galvanizing cost column gets true for KOSZTOCYNK and false for every other type.
            if (rodz_zest == "KOSZTOCYNK")
            {
                ColumnHide("p01", "Koszty cynkowania", true);
            }
            else
            {
                ColumnHide("p01", "Koszty cynkowania", false);
            }
            if (rodz_zest != "KOSZTOCYNK")
            {
                ColumnHide("p02", "Koszty transportu", false);
            }
            else
            {
                ColumnHide("p02", "Koszty transportu", true);
            }
            ColumnHide("p02", "Koszty transportu", true);
            ColumnHide("p03", "Faktura", true);
            ColumnHide("p04", "Kwota faktury", true);
            // The status column and the three mass columns get opposite values from blad_masa.
            if (blad_masa)
            {
                ColumnHide("p05", "Błąd", false);
                ColumnHide("p06", "Masa KMK", true);
                ColumnHide("p07", "Masa ocynkownia", true);
                ColumnHide("p08", "Cena za kg", true);
            }
            else
            {
                ColumnHide("p05", "Błąd", true);
                ColumnHide("p06", "Masa KMK", false);
                ColumnHide("p07", "Masa ocynkownia", false);
                ColumnHide("p08", "Cena za kg", false);
            }
            p1 = 0;
            raport = "ZESTWYSFAZ";
            // A90 must run before A91 and SqlSorti, because it is the method that sets the SQL
            // command and opens the result.
            poc_rap = "Początek raportu"; A90();
            // selekcja is true only for the duration of A91 and is reset immediately afterwards.
            selekcja = true; A91(); selekcja = false;
            // The numbers passed to Header and Footer, 91 and 92, match the suffixes of methods
            // A91 and A92.
            Header(raport, 91);
            Footer(raport, 92);
            // TOrder and TKumul are both built by Tabl(0) before being handed to SqlSorti together
            // with "t".
            TOrder = Tabl(0);
            TKumul = Tabl(0);
            SqlSorti("t", TOrder, TKumul);
        }
        /// <summary>
        /// Prints one result row with the p03 data style, passing all nine values in column order.
        /// </summary>
        public void A01()
        {
            // A row is skipped only when the error-only flag is set and its sixth value contains
            // OK. Both 'OK' and 'OK-rozliczona ręcznie' contain OK, so manually settled shipments
            // are hidden as well. 'Wysyłka bez faktury' and the mismatch texts are still printed.
            if (!(blad && Contains(t[5], "OK")))
            {
                DruP("p03", t[0], t[1], t[2], t[3], t[4], t[5], t[6], t[7], t[8]);
            }
        }
        /// <summary>
        /// Defines the row styles: x00 to x04 with three columns each, the heading rows p00 to p02
        /// with nine columns, and the data row p03 with nine columns. It then sets row spacing and
        /// borders.
        /// </summary>
        public override void Init()
        {
            // Each x row takes three Rtf calls with widths 37, 5 and 43. Only the alignments
            // differ between rows.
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
            // The heading styles p00 to p02 share the nine widths 8, 7, 8, 25, 8, 27, 9, 8, 9. p00
            // is drawn in red, while p01 and p02 are black.
            Rtf("p00", "8X", Fonts.Arial10, Alignment.MiddleCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "7X", Fonts.Arial10, Alignment.MiddleCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "8X", Fonts.Arial10, Alignment.MiddleCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "25X", Fonts.Arial10, Alignment.MiddleCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "8X", Fonts.Arial10, Alignment.MiddleCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "27X", Fonts.Arial10, Alignment.MiddleCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "9X", Fonts.Arial10, Alignment.MiddleCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "8X", Fonts.Arial10, Alignment.MiddleCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "9X", Fonts.Arial10, Alignment.MiddleCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p01", "8X", Fonts.Arial10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "7X", Fonts.Arial10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "8X", Fonts.Arial10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "25X", Fonts.Arial10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "8X", Fonts.Arial10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "27X", Fonts.Arial10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "9X", Fonts.Arial10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "8X", Fonts.Arial10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "9X", Fonts.Arial10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "8X", Fonts.Arial10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "7X", Fonts.Arial10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "8X", Fonts.Arial10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "25X", Fonts.Arial10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "8X", Fonts.Arial10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "27X", Fonts.Arial10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "9X", Fonts.Arial10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "8X", Fonts.Arial10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "9X", Fonts.Arial10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The data row's text columns are the shipment number (9), the invoice number (11) and
            // the status (28). The other six take the numeric format. Adding a query column
            // requires a matching Rtf here and a label in both DruP heading calls.
            Rtf("p03", "9X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The three-part format gives positive values and negatives with a leading minus two
            // decimals each, and prints zero as a blank.
            Rtf("p03", "{## ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{## ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "11X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{## ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "28X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{## ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{## ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{## ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rozmiar(0, 0);
            SeparatorBeforeFirstColumn("x04", false);
            // The x01 and x04 rows get spacing and borders, while x02 and x03 get only spacing.
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            FormatRow("p01", 2, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p02", 1, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p03", 1, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);
            // The two heading rows and the data row receive the same top and bottom border calls
            // over the nine columns. p03's top border differs only in its fourth argument.
            TopBorder("p01", 0, 9, 0, 1, KnownColor.Black);
            TopBorder("p02", 0, 9, 0, 1, KnownColor.Black);
            TopBorder("p03", 0, 9, 1, 1, KnownColor.Black);
            BottomBorder("p01", 0, 9, 1, 1, 0, KnownColor.Black);
            BottomBorder("p02", 0, 9, 1, 1, 0, KnownColor.Black);
            BottomBorder("p03", 0, 9, 1, 1, 0, KnownColor.Black);
        }
    }
}
