/*
 * Produces the list of unpaid invoices that are past a day limit, with each settlement entry's
 * remaining balance and the unpaid share of its net and VAT amounts. A99 declares the selection
 * inputs. A00 runs the report: algorithm 90 prepares and opens the query, 91 builds the page
 * header, then a sorted pass walks the rows in t and the totals line is printed. A90 builds the
 * shared SQL string s1, taking the receivables query from A81 or the payables query from A82. It
 * then patches s1 with the selection and archive conditions and binds the date, PD flag and
 * period. A01 prints each row and adds it to the totals w1–w4, A02 resets the heading counter, and
 * Init fixes the column formats of every row type.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.F1.RozrachVat
{
    /// <summary>
    /// The methods share fields that this class does not declare. s1 carries the SQL text from
    /// A81/A82 to A90, and t is the current result row, read by index in A01. w1–w4 and lp carry
    /// the totals and the heading counter between A00, A01 and A02.
    /// </summary>
    public class ROZRACHVAT : ReportBase
    {
        /// <summary>
        /// Fills s1 with the receivables query. Its inner set x lists ks_rozrachunki entries with
        /// nal_zob 'N', kontr_prac 'K' and opera 1 or 3, whose sl_sd rej_vat contains S or X,
        /// booked up to (:roka,:mca). r_kwota is the entry amount, negated for opera 3. saldo sums
        /// every entry with the same konto and nr_dowodu up to that period, opera 1 and 4 as plus
        /// and the rest as minus, so several entries of one invoice share one raw saldo. nazkon is
        /// spliced in as naz_kon, so it must be set before this runs.
        /// </summary>
        public void A81()
        {
            // kwota_brutto sums the document's ks_dekret lines on the same konto, opera 1 plus and
            // 3 minus. The VAT and net sums take lines of the same document whose konto
            // regex-matches any pattern listed by register 'S' rows of ks_dekvat_poz: even kolum
            // gives VAT, odd gives net. The op_wm='mm' lists are summed as opera 2 minus 4 and the
            // 'mw' lists as opera 1 minus 3. Outer amounts scale by r_kwota/kwota_brutto and
            // saldo/kwota_brutto: brutto 1230, r_kwota 1230, saldo 615, net 1000 and VAT 230 give
            // 615, 500 and 115. A zero or null brutto yields 0.
            s1 = "\r\n" +
                 "            select rpad(konto,16,' ') as konto,\r\n" +
                 "                   nr_dowodu,\r\n" +
                 "                   sd,\r\n" +
                 "                   ndowo,\r\n" +
                 "                   rok_kal,\r\n" +
                 "                   mc_kal,\r\n" +
                 "            \t  d_dowodu,\r\n" +
                 "                   term_p,\r\n" +
                 "            \t  dni_d,\r\n" +
                 "            \t  dni_t,\r\n" +
                 "                   r_kwota,\r\n" +
                 "                   case when kwota_brutto<>0 then round( coalesce(saldo,0.0) *r_kwota/kwota_brutto ,2) else 0 end as saldo,\r\n" +
                 "                   case when kwota_brutto<>0 then round( (coalesce(kwota_netto_mw,0.0)+coalesce(kwota_netto_mm,0.0)) *r_kwota/kwota_brutto *saldo/kwota_brutto,2) else 0 end as kwota_netto_s,\r\n" +
                 "                   case when kwota_brutto<>0 then round( (coalesce(kwota_vat_mw,0.0)+coalesce(kwota_vat_mm,0.0)) *r_kwota/kwota_brutto *saldo/kwota_brutto,2) else 0 end as kwota_vat_s,\r\n" +
                 "                   naz_kon\r\n" +
                 "            from (\r\n" +
                 "                   select r.id, r.id_sl_sd, sd.sd, r.ndowo, r.id_ks_dekret, r.rok, r.mc, r.konto, r.nr_dowodu, r.d_dowodu, r.term_p,\r\n" +
                 "                          r.rok_kal, r.mc_kal,\r\n" +
                 "                          case when r.opera=1 then r.kwota else -r.kwota end as r_kwota,\r\n" +
                 "                          ( select sum(case when d.opera=1 or d.opera=4 then d.kwota else -d.kwota end)\r\n" +
                 "                            from ks_rozrachunki d\r\n" +
                 "                            where d.konto=r.konto and d.nr_dowodu=r.nr_dowodu\r\n" +
                 "                                  and (d.rok,d.mc)<=(:roka,:mca) and 1=1\r\n" +
                 "                          ) as saldo,\r\n" +
                 "                          ( select sum(case when d.opera=1 or d.opera=4 then d.kwota else -d.kwota end)\r\n" +
                 "                            from ks_dekret d\r\n" +
                 "                            where ( d.id_sl_sd,d.ndowo,d.rok,d.mc )=( r.id_sl_sd,r.ndowo,r.rok,r.mc ) and ( d.konto=r.konto ) and ( d.opera=1 or d.opera=3 )\r\n" +
                 "                                    and (d.rok,d.mc)<=(:roka,:mca)\r\n" +
                 "                          ) as kwota_brutto,\r\n" +
                 "                          ( select sum(case when d.opera=2 then d.kwota when d.opera=4 then -d.kwota else 0.0 end)\r\n" +
                 "                            from ks_dekret d\r\n" +
                 "                            join (SELECT string_to_array(comma_concat(kwzor),','::text) as konto_vat_mw FROM ks_dekvat_poz  where rej_vat='S' and kolum::int%2 = 0 and op_wm='mm') as kv_mw on true\r\n" +
                 "                            where (d.id_sl_sd,d.ndowo,d.rok,d.mc)=(r.id_sl_sd,r.ndowo,r.rok,r.mc) and d.konto ~ any(konto_vat_mw)\r\n" +
                 "                                   and (d.rok,d.mc)<=(:roka,:mca)\r\n" +
                 "                          ) as kwota_vat_mw,\r\n" +
                 "                          ( select sum(case when d.opera=1 then d.kwota when d.opera=3 then -d.kwota else 0.0 end)\r\n" +
                 "                            from ks_dekret d\r\n" +
                 "                            join (SELECT string_to_array(comma_concat(kwzor),','::text) as konto_vat_mm FROM ks_dekvat_poz  where rej_vat='S' and kolum::int%2 = 0 and op_wm='mw') as kv_mm on true\r\n" +
                 "                            where (d.id_sl_sd,d.ndowo,d.rok,d.mc)=(r.id_sl_sd,r.ndowo,r.rok,r.mc) and d.konto ~ any(konto_vat_mm)\r\n" +
                 "                                  and (d.rok,d.mc)<=(:roka,:mca)\r\n" +
                 "                          ) as kwota_vat_mm,\r\n" +
                 "                          ( select sum(case when d.opera=2 then d.kwota when d.opera=4 then -d.kwota else 0.0 end)\r\n" +
                 "                            from ks_dekret d\r\n" +
                 "                            join (SELECT string_to_array(comma_concat(kwzor),','::text) as konto_netto_mw FROM ks_dekvat_poz  where rej_vat='S' and kolum::int%2 = 1 and op_wm='mm') as kv_mw on true\r\n" +
                 "                            where (d.id_sl_sd,d.ndowo,d.rok,d.mc)=(r.id_sl_sd,r.ndowo,r.rok,r.mc) and d.konto ~ any(konto_netto_mw)\r\n" +
                 "                                  and (d.rok,d.mc)<=(:roka,:mca)\r\n" +
                 "                          ) as kwota_netto_mw,\r\n" +
                 "                          ( select sum(case when d.opera=1 then d.kwota when d.opera=3 then -d.kwota else 0.0 end)\r\n" +
                 "                            from ks_dekret d\r\n" +
                 "                            join (SELECT string_to_array(comma_concat(kwzor),','::text) as konto_netto_mm FROM ks_dekvat_poz  where rej_vat='S' and kolum::int%2 = 1 and op_wm='mw') as kv_mm on true\r\n" +
                 "                            where (d.id_sl_sd,d.ndowo,d.rok,d.mc)=(r.id_sl_sd,r.ndowo,r.rok,r.mc) and d.konto ~ any(konto_netto_mm)\r\n" +
                 "                                  and (d.rok,d.mc)<=(:roka,:mca)\r\n" +
                 "                          ) as kwota_netto_mm,\r\n" +
                 "            \t\t\t" + nazkon + " as naz_kon,\r\n" +
                 "            \t\t    case when r.d_dowodu>=:data                 then 0 else  coalesce(:data::date)-r.d_dowodu end as dni_d,\r\n" +
                 "            \t\t    case when r.term_p>=:data or r.term_p is null then 0 else  coalesce(:data::date)-r.term_p   end as dni_t,\r\n" +
                 "            \t\t    coalesce(kon.nip,per.nip) as nip\r\n" +
                 "                   from ks_rozrachunki       r\r\n" +
                 "                   join sl_sd               sd on sd.id=r.id_sl_sd and sd.rok=r.rok\r\n" +
                 "                   left join kontr_perso    kp on kp.id=r.id_kontr_perso\r\n" +
                 "            \t  left join kontr          kon on kon.id=kp.id_kontr\r\n" +
                 "            \t  left join ka_perso       per on per.id=kp.id_perso\r\n" +
                 "                   where sd.rej_vat ~ 'S|X' and r.nal_zob='N' and r.kontr_prac='K' and (r.opera=1 or r.opera=3)\r\n" +
                 "                         and (r.rok,r.mc)<=(:roka,:mca) and 1=1\r\n" +
                 "                 ) as x\r\n" +
                 "            WHERE saldo>0 and d_dowodu>'2012-06-30'::date and\r\n" +
                 "                  ( d_dowodu + case when :b_pd::bool then 90 else 180 end < :data::date  or  term_p + case when :b_pd::bool then 30 else 150 end < :data::date )\r\n" +
                 "            order by konto, nr_dowodu\r\n" +
                 "                  ";
        }
        
        /// <summary>
        /// Fills s1 with the payables counterpart of A81: entries with nal_zob 'Z' and opera 2 or
        /// 4, on documents whose rej_vat contains Z or X. The signs flip: r_kwota is positive for
        /// opera 2, saldo counts opera 2 and 3 as plus, and kwota_brutto takes opera 2 minus 4
        /// lines. The VAT and net patterns come from register 'Z' rows, with 'mw' lists summed as
        /// opera 1 minus 3 and 'mm' lists as opera 2 minus 4. Columns, scaling and outer filter
        /// match A81, so A01 and the layouts serve both.
        /// </summary>
        public void A82()
        {
            // Both queries share the outer filter. The saldo of x must be positive; select-list
            // aliases are not visible in WHERE, so the unscaled value is tested. The document must
            // also be older than 90 days before :data, or its payment term older than 30, when
            // b_pd is true; the limits are 180 and 150 when false. A document 100 days old
            // qualifies even with a null term_p, because the null comparison cannot block the OR.
            // dni_d and dni_t count days past each date, 0 until it is reached, and dni_t is also
            // 0 without a term.
            s1 = "\r\n" +
                 "            select rpad(konto,16,' ') as konto,\r\n" +
                 "                   nr_dowodu,\r\n" +
                 "                   sd,\r\n" +
                 "                   ndowo,\r\n" +
                 "                   rok_kal,\r\n" +
                 "                   mc_kal,\r\n" +
                 "            \t  d_dowodu,\r\n" +
                 "                   term_p,\r\n" +
                 "            \t  dni_d,\r\n" +
                 "            \t  dni_t,\r\n" +
                 "                   r_kwota,\r\n" +
                 "                   case when kwota_brutto<>0 then round( coalesce(saldo,0.0) *r_kwota/kwota_brutto ,2) else 0 end as saldo,\r\n" +
                 "                   case when kwota_brutto<>0 then round( (coalesce(kwota_netto_mw,0.0)+coalesce(kwota_netto_mm,0.0)) *r_kwota/kwota_brutto *saldo/kwota_brutto,2) else 0 end as kwota_netto_s,\r\n" +
                 "                   case when kwota_brutto<>0 then round( (coalesce(kwota_vat_mw,0.0)+coalesce(kwota_vat_mm,0.0)) *r_kwota/kwota_brutto *saldo/kwota_brutto,2) else 0 end as kwota_vat_s,\r\n" +
                 "                   naz_kon\r\n" +
                 "            from (\r\n" +
                 "                   select r.id, r.id_sl_sd, sd.sd, r.ndowo, r.id_ks_dekret, r.rok, r.mc, r.konto, r.nr_dowodu, r.d_dowodu, r.term_p,\r\n" +
                 "                          r.rok_kal, r.mc_kal,\r\n" +
                 "                          case when r.opera=2 then r.kwota else -r.kwota end as r_kwota,\r\n" +
                 "                          ( select sum(case when d.opera=2 or d.opera=3 then d.kwota else -d.kwota end)\r\n" +
                 "                            from ks_rozrachunki d\r\n" +
                 "                            where d.konto=r.konto and d.nr_dowodu=r.nr_dowodu\r\n" +
                 "                                  and (d.rok,d.mc)<=(:roka,:mca) and 1=1\r\n" +
                 "                          ) as saldo,\r\n" +
                 "                          ( select sum(case when d.opera=2 or d.opera=3 then d.kwota else -d.kwota end)\r\n" +
                 "                            from ks_dekret d\r\n" +
                 "                            where ( d.id_sl_sd,d.ndowo,d.rok,d.mc )=( r.id_sl_sd,r.ndowo,r.rok,r.mc ) and ( d.konto=r.konto ) and ( d.opera=2 or d.opera=4 )\r\n" +
                 "                                    and (d.rok,d.mc)<=(:roka,:mca)\r\n" +
                 "                          ) as kwota_brutto,\r\n" +
                 "                          ( select sum(case when d.opera=1 then d.kwota when d.opera=3 then -d.kwota else 0.0 end)\r\n" +
                 "                            from ks_dekret d\r\n" +
                 "                            join (SELECT string_to_array(comma_concat(kwzor),','::text) as konto_vat_mw FROM ks_dekvat_poz  where rej_vat='Z' and kolum::int%2 = 0 and op_wm='mw') as kv_mw on true\r\n" +
                 "                            where (d.id_sl_sd,d.ndowo,d.rok,d.mc)=(r.id_sl_sd,r.ndowo,r.rok,r.mc) and d.konto ~ any(konto_vat_mw)\r\n" +
                 "                                   and (d.rok,d.mc)<=(:roka,:mca)\r\n" +
                 "                          ) as kwota_vat_mw,\r\n" +
                 "                          ( select sum(case when d.opera=2 then d.kwota when d.opera=4 then -d.kwota else 0.0 end)\r\n" +
                 "                            from ks_dekret d\r\n" +
                 "                            join (SELECT string_to_array(comma_concat(kwzor),','::text) as konto_vat_mm FROM ks_dekvat_poz  where rej_vat='Z' and kolum::int%2 = 0 and op_wm='mm') as kv_mm on true\r\n" +
                 "                            where (d.id_sl_sd,d.ndowo,d.rok,d.mc)=(r.id_sl_sd,r.ndowo,r.rok,r.mc) and d.konto ~ any(konto_vat_mm)\r\n" +
                 "                                  and (d.rok,d.mc)<=(:roka,:mca)\r\n" +
                 "                          ) as kwota_vat_mm,\r\n" +
                 "                          ( select sum(case when d.opera=1 then d.kwota when d.opera=3 then -d.kwota else 0.0 end)\r\n" +
                 "                            from ks_dekret d\r\n" +
                 "                            join (SELECT string_to_array(comma_concat(kwzor),','::text) as konto_netto_mw FROM ks_dekvat_poz  where rej_vat='Z' and kolum::int%2 = 1 and op_wm='mw') as kv_mw on true\r\n" +
                 "                            where (d.id_sl_sd,d.ndowo,d.rok,d.mc)=(r.id_sl_sd,r.ndowo,r.rok,r.mc) and d.konto ~ any(konto_netto_mw)\r\n" +
                 "                                  and (d.rok,d.mc)<=(:roka,:mca)\r\n" +
                 "                          ) as kwota_netto_mw,\r\n" +
                 "                          ( select sum(case when d.opera=2 then d.kwota when d.opera=4 then -d.kwota else 0.0 end)\r\n" +
                 "                            from ks_dekret d\r\n" +
                 "                            join (SELECT string_to_array(comma_concat(kwzor),','::text) as konto_netto_mm FROM ks_dekvat_poz  where rej_vat='Z' and kolum::int%2 = 1 and op_wm='mm') as kv_mm on true\r\n" +
                 "                            where (d.id_sl_sd,d.ndowo,d.rok,d.mc)=(r.id_sl_sd,r.ndowo,r.rok,r.mc) and d.konto ~ any(konto_netto_mm)\r\n" +
                 "                                  and (d.rok,d.mc)<=(:roka,:mca)\r\n" +
                 "                          ) as kwota_netto_mm,\r\n" +
                 "            \t\t\t" + nazkon + " as naz_kon,\r\n" +
                 "            \t\t    case when r.d_dowodu>=:data                 then 0 else  coalesce(:data::date)-r.d_dowodu end as dni_d,\r\n" +
                 "            \t\t    case when r.term_p>=:data or r.term_p is null then 0 else  coalesce(:data::date)-r.term_p   end as dni_t,\r\n" +
                 "            \t\t    coalesce(kon.nip,per.nip) as nip\r\n" +
                 "                   from ks_rozrachunki       r\r\n" +
                 "                   join sl_sd               sd on sd.id=r.id_sl_sd and sd.rok=r.rok\r\n" +
                 "                   left join kontr_perso    kp on kp.id=r.id_kontr_perso\r\n" +
                 "            \t  left join kontr          kon on kon.id=kp.id_kontr\r\n" +
                 "            \t  left join ka_perso       per on per.id=kp.id_perso\r\n" +
                 "                   where sd.rej_vat ~ 'Z|X' and r.nal_zob='Z' and r.kontr_prac='K' and (r.opera=2 or r.opera=4)\r\n" +
                 "                         and (r.rok,r.mc)<=(:roka,:mca) and 1=1\r\n" +
                 "                 ) as x\r\n" +
                 "            WHERE saldo>0 and d_dowodu>'2012-06-30'::date and\r\n" +
                 "                  ( d_dowodu + case when :b_pd::bool then 90 else 180 end < :data::date  or  term_p + case when :b_pd::bool then 30 else 150 end < :data::date )\r\n" +
                 "            order by konto, nr_dowodu\r\n" +
                 "                  ";
        }
        
        /// <summary>
        /// Prepares and opens the report query. The order matters. nazkon must be read before
        /// RunAlgor, because A81 and A82, the methods here that fill s1, splice it into the text.
        /// The Replace edits must come after RunAlgor, since they rewrite the s1 just built.
        /// </summary>
        public void A90()
        {
            // Whatever text this column holds is placed into the select list as the naz_kon
            // expression. LIMIT 1 reads a single firma row.
            SqlSetCommand(" SELECT nazwa_kontr_roz FROM firma LIMIT 1 ");
            SqlOpenQuery();
            // The result is cast to an object array and only its first element is used.
            NAZKON = (Object[])ReadSelect(0);

            nazkon = NAZKON[0];
            // An empty n_z counts as 'N'. Any value other than 'N', not only 'Z', selects the
            // payables query of A82.
            n_z = (IsEmpty(n_z) ? "N" : n_z);
            RunAlgor(n_z == "N" ? 81 : 82);            

            // The query text spells WHERE in uppercase only in the outer filter over x. The
            // inserted conditions are ANDed in front of saldo>0 there, and may use any column of
            // x, including nip, which the outer select does not return.
            if (WarSelekt != "")
                s1 = Replace(s1, "WHERE", "WHERE " + WarSelekt + " AND ");
            // An empty a_b means current entries ('B'). 'A' and 'B' add a rok_arch test at the 1=1
            // marker, which appears twice: in the saldo subquery over ks_rozrachunki and in the
            // main entry filter. The balance and the listed entries therefore follow the same
            // archive choice. 'B+A' matches neither branch and keeps both kinds.
            a_b = (IsEmpty(a_b) ? "B" : a_b);
            if (a_b == "A")
                s1 = Replace(s1, "1=1", "rok_arch is not null AND 1=1 ");
            if (a_b == "B")
                s1 = Replace(s1, "1=1", "rok_arch is null AND 1=1 ");

            // Without a calculation date, the current date from Now() is used. b_pd defaults to
            // true, which selects the 90 and 30 day limits in the outer filter.
            data = (IsEmpty(data) ? Now() : data);
            b_pd = (IsEmpty(b_pd) ? true : b_pd);

            // The parameter names match the :data, :b_pd, :roka and :mca placeholders in s1. roka
            // and mca are not set in this method and must already hold the closing period, since
            // the entry filter and every subquery keep only (rok,mc) up to it.
            SqlSetCommand(s1);
            SqlAddParameter("data", data);
            SqlAddParameter("b_pd", b_pd);
            SqlAddParameter("roka", roka);
            SqlAddParameter("mca", mca);
            SqlOpenQuery();
        }
                
        /// <summary>
        /// Sets the page header: the report title, a month line built from mcKala and rokKala, the
        /// common NAGLOWEK1 header, and two heading rows.
        /// </summary>
        public void A91()
        {
            raport_strona = true;
            raport_move = true;
                               
            // b_pd also chooses the day limits in the query, so the title follows the filter used:
            // PD with 90 and 30 days, VAT with 180 and 150.
            if (b_pd)
            {
                raport_nazwa = "Zestawienie faktur niezapłaconych do korekty PD";
            }
            else
            {
                raport_nazwa = "Zestawienie faktur niezapłaconych do korekty VAT";
            }

            raport_nazwa_rm1 = "m-c  " + MiesiacRok(mcKala, rokKala);      
            raport_nazwa_rm2 = "";
            raport_selekcja = true;

            RunAlgor("NAGLOWEK1");

            // Rek 21
            DruP("p21", "Skrót kontr.", "Nr", "Sd", "Nd", "Rok", "Mc", "Data", "Termin", "Dni", "Dni ", "Kwota", "Saldo", "Netto", "VAT");
            // p21 and p22 form a two-line column heading of 14 cells, in the order of the query's
            // first 14 columns. The first cell pairs the contractor short name with Konto because
            // naz_kon is printed separately in p03 lines, not inside the row.
            DruP("p22", "Konto", "faktury", "  ", "  ", "", "", "faktury", "płatności", "zwł. D ", " zwł. T ", "brutto", "faktury", "niezapł.", "niezapł.");
        }
        
        /// <summary>
        /// Main run: sets selekcja, runs algorithm 90 and header 91 for raportShort, makes a sorted
        /// pass over the result into t, then prints the totals row.
        /// </summary>
        public void A00()
        {
            selekcja = true;
            RunAlgor(raportShort, 90);

            Header(raportShort, 91);

            // w1–w4 collect r_kwota, saldo, netto and VAT. They and lp must be zeroed before the
            // pass because A01 only adds to them.
            w1 = 0m; w2 = 0m; w3 = 0m; w4 = 0m;

            lp = 0;

            TOrder = Tabl(0, 1);
            TKumul = Tabl(16, 0);

            // Order BY
            SqlSorti("t", TOrder, TKumul);

            // p02 leaves the ten descriptive cells blank and puts the four totals under the amount
            // columns. A run with no rows prints zeros.
            DruP("p02", "", "", "", "", "", "", "", "", "", "", w1, w2, w3, w4);
        }
                
        /// <summary>
        /// Handles one row in t: prints a name heading when needed, then the row, then adds its
        /// four amounts to the totals.
        /// </summary>
        public void A01()
        {
            // Suma
            lp = lp + 1;
            // lp counts rows since the last reset by A00 or A02. Only the first of them prints a
            // p03 line with naz_kon (t[14]) in the first cell, so the following rows appear under
            // that one heading until A02 clears lp.
            if (lp == 1)
            {
                DruP("p03", t[14], "", "", "", "", "", "", "", "", "", "", "", "", "");
            }

            // The p01 layout has 14 column formats, covering t[0] to t[13]. The name in t[14] is
            // shown only through p03.
            DruT("p01", t);
            // Following the select order of A81/A82, index 10 is r_kwota, 11 the scaled saldo, 12
            // kwota_netto_s and 13 kwota_vat_s. Reordering the query columns changes which values
            // are totalled.
            w1 = w1 + t[10];
            w2 = w2 + t[11];
            w3 = w3 + t[12];
            w4 = w4 + t[13];
        }
        
        /// <summary>
        /// Clearing lp makes the next A01 call print a fresh p03 heading with that row's naz_kon.
        /// </summary>
        public void A02()
        {
            lp = 0;
        }
        
        /// <summary>
        /// Declares the layout of each row type used by the DruP and DruT calls. There is one Rtf
        /// call per column, giving its format, font, alignment, a flag and colors, in the order
        /// values are passed. Page settings, row spacing and borders follow.
        /// </summary>
        public override void Init()
        {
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
            Rtf("p21", "10X", Fonts.Verdana10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "15X", Fonts.Verdana10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "3X", Fonts.Verdana10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "4X", Fonts.Verdana10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "4X", Fonts.Verdana10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "2X", Fonts.Verdana10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "6X", Fonts.Verdana10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "6X", Fonts.Verdana10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "6X", Fonts.Verdana10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "6X", Fonts.Verdana10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "10X", Fonts.Verdana10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "9X", Fonts.Verdana10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "10X", Fonts.Verdana10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "10X", Fonts.Verdana10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "10X", Fonts.Verdana10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "15X", Fonts.Verdana10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "3X", Fonts.Verdana10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "4X", Fonts.Verdana10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "4X", Fonts.Verdana10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "2X", Fonts.Verdana10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "6X", Fonts.Verdana10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "6X", Fonts.Verdana10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "3X", Fonts.Verdana10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "3X", Fonts.Verdana10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "10X", Fonts.Verdana10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "9X", Fonts.Verdana10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "10X", Fonts.Verdana10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "10X", Fonts.Verdana10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "10X", Fonts.Verdana10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "15X", Fonts.Verdana10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "3X", Fonts.Verdana10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "4X", Fonts.Verdana10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "4X", Fonts.Verdana10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "2X", Fonts.Verdana10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "6X", Fonts.Verdana10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "6X", Fonts.Verdana10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "5X", Fonts.Verdana10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "5X", Fonts.Verdana10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "10X", Fonts.Verdana10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "9X", Fonts.Verdana10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "10X", Fonts.Verdana10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "10X", Fonts.Verdana10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The p01 formats follow the query columns: text widths for konto, nr_dowodu and sd,
            // digit masks for ndowo, rok_kal and mc_kal, and a day.month.year pattern for d_dowodu
            // and term_p. dni_d and dni_t get text formats, and the four amounts a grouped
            // two-decimal pattern.
            Rtf("p01", "10X", Fonts.Verdana10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "15X", Fonts.Verdana10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "3X", Fonts.Verdana10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "9999", Fonts.Verdana10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "9999", Fonts.Verdana10, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "99", Fonts.Verdana10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "Add.MM.yyyy", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "Add.MM.yyyy", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "3X", Fonts.Verdana10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "3X", Fonts.Verdana10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "#### ### ##0.00", Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "#### ### ##0.00", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "#### ### ##0.00", Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "#### ### ##0.00", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p02 repeats the p01 column types in Verdana9 and Tahoma9, so the totals line up
            // under the amount columns of the rows.
            Rtf("p02", "12X", Fonts.Verdana9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "17X", Fonts.Verdana9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "3X", Fonts.Verdana9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "9999", Fonts.Verdana9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "9999", Fonts.Verdana9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "99", Fonts.Verdana9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "Add.MM.yyyy", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "Add.MM.yyyy", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "3X", Fonts.Verdana10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "3X", Fonts.Verdana10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "#### ### ##0.00", Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "#### ### ##0.00", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "#### ### ##0.00", Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "#### ### ##0.00", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p03 is the bold name heading printed by A01. Only its first cell receives text; the
            // remaining cells are printed empty.
            Rtf("p03", "10X", Fonts.Verdana10Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "15X", Fonts.Verdana10Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "3X", Fonts.Verdana10Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "4X", Fonts.Verdana10Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "4X", Fonts.Verdana10Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "2X", Fonts.Verdana10Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "6X", Fonts.Verdana10Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "6X", Fonts.Verdana10Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "3X", Fonts.Verdana10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "3X", Fonts.Verdana10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "10X", Fonts.Verdana10Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "9X", Fonts.Verdana10Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "10X", Fonts.Verdana10Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "10X", Fonts.Verdana10Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rozmiar(0, 0);
            Orientacja(true);
            Skala(1, 90);
            SeparatorBeforeFirstColumn("x04", false);
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            // Each printed row type, p21, p22, p01, p02 and p03, gets the same TopBorder and
            // BottomBorder arguments, so headings, rows, name lines and totals share one border
            // setup.
            FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p01", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p02", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p03", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p21", 0, 14, 0, 2, KnownColor.Black);
            BottomBorder("p21", 0, 14, 0, 2, 0, KnownColor.Black);
            TopBorder("p22", 0, 14, 0, 2, KnownColor.Black);
            BottomBorder("p22", 0, 14, 0, 2, 0, KnownColor.Black);
            TopBorder("p01", 0, 14, 0, 2, KnownColor.Black);
            BottomBorder("p01", 0, 14, 0, 2, 0, KnownColor.Black);
            TopBorder("p02", 0, 14, 0, 2, KnownColor.Black);
            BottomBorder("p02", 0, 14, 0, 2, 0, KnownColor.Black);
            TopBorder("p03", 0, 14, 0, 2, KnownColor.Black);
            BottomBorder("p03", 0, 14, 0, 2, 0, KnownColor.Black);
        }
        
        /// <summary>
        /// Declares the selection panel. The variable names given to WARS, n_z, a_b, data and b_pd,
        /// are the fields A90 and A91 read. Their defaults here, N, B, today and checked, mirror
        /// the fallbacks A90 applies when a value is empty.
        /// </summary>
        public void A99()
        {
            // These locals are common arguments for the WARS calls below. Changing one changes
            // every input that passes it.
            choiceList = "";
            dropDownStyle = 0;
            maskEdit = "";
            widocznosc = 3;
            varName = "";
            fieldName = "";
            parName = "";
            maxLength = 1000;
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
            // dat is today's date as yyyyMMdd text and becomes the default of the data calendar.
            dat = DataNowS("yyyyMMdd");

            // +  Typ wiersza pod panelem przycisków
            WARS("ComboBox", maxLength, numLength, dotLength, "select 'N' as v, 'N należności' as k, 1 as o union select 'Z' as v, 'Z-zobowiązania' as k, 2 as o  order by o ",
                    1, maskEdit, "n_z", "", "", 1, "N należności, Z zobowiązania", foreColor, backColor1, backColor2, gradientStyle, oper, "N należności", lessThen, greaterThen);
            // The three a_b values are the cases A90 handles: B and A each add a rok_arch
            // condition, B+A adds none.
            WARS("ComboBox", maxLength, numLength, dotLength, "select 'B' as v, 'B bieżące' as k,1 as o union select 'A' as v, 'A archiwum' as k,2 as o union select 'B+A' as v, 'B+A-Wszystko' as k,3 as o order by o",
                    1, maskEdit, "a_b", "", "", 1, "B-Bieżące,A-Archiwum ,B+A-Wszystko", foreColor, backColor1, backColor2, gradientStyle, oper, "B bieżące", lessThen, greaterThen);
            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, 3, maskEdit, "data", "", "", widocznosc, "Data obliczeniowa", foreColor, backColor1, backColor2, gradientStyle, oper, dat, lessThen, greaterThen);

            // b_pd is a checkbox defaulting to "1". Its label states the 90-day document and
            // 30-day term limits the query uses when it is true; the limits are 180 and 150 when
            // it is false.
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "b_pd", "", "", widocznosc, "Drukować dla PD  d+90,tp+30 ?", foreColor, backColor1, backColor2, gradientStyle, oper, "1", lessThen, greaterThen);
            // sd, konto and nip name columns of the inner set x, which is what the outer WHERE
            // receiving WarSelekt filters. Conditions on nip therefore work even though nip is not
            // among the printed columns.
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "sd", "sd", "sd", widocznosc, "Symbol dowodu", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "konto", "konto", "konto", widocznosc, "Konto księgowe", foreColor, "255;119;81", backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "nip", "nip", "nip", widocznosc, "NIP", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // dni_d and dni_t are the overdue-day counts computed in the query, 0 until the date
            // has passed. A bound here filters on the number of days past :data.
            WARS("Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "dni_d", "dni_d", "dni_d", 2, "Przeterminowanie od daty dowodu", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "dni_t", "dni_t", "dni_t", 2, "Przeterminowanie od term. płatności", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            // -  Typ wiersza pod panelem przycisków
            ComboRokMc(true);
        }
    }
}
