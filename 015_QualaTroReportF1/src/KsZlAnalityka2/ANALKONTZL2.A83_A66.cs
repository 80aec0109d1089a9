/*
 * Two query builders for the account analysis. A83 opens the postings for the chosen year, books
 * and month range in query slot 2. A66 loads every account of the start year, with its konto_space
 * form, from slot 7 into the DTV table "KON_S". A83's sort column is the account padded to 16
 * characters followed by year.month. That is the same shape as A90's konto followed by rm_kal,
 * which A01 joins as t1[0] + t1[2] to look up a month's postings.
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsZlAnalityka2
{
    public partial class ANALKONTZL2 : ReportBase
    {

        public void A83()
        {
            // Amounts are split by opera: 1 adds kwota to Wn and 3 subtracts it, 2 adds it to Ma
            // and 4 subtracts it, and any other opera gives 0 on both sides. Rows with sd 'BO' are
            // left out. The tuple range compares year, then books, then month, so with equal years
            // and books, mca 3 and mcb 5 keep months 3 to 5. koszty is 'T' only when the first
            // non-null koszty among the five joined sources is true; all-null gives 'N'.
            dekr = @"
                 select
             	        rpad(s.konto,16)||s.rok_kal||'.'||lpad(s.mc_kal::text,2,'0') as sort,
                         1::int as lp_dekr,
                         to_char(s.d_dowodu,'yymmdd'::text) as d_dowodu,
                         coalesce(s.kb,to_char(s.term_p,'yymmdd'::text),'') as kb_term,
                         s.nr_rap,
                         coalesce(s.pozyc,0) as pozyc,
                         s.sd,
                         s.ndowo,
                         s.lporz,
                         to_char(s.d_vat,'yymmdd'::text)  as d_vat,
            	        coalesce(s.nr_dowodu,'') as nr_dowodu,
                         coalesce(s.opis,'') as opis,
                         case when coalesce(velsavik.koszty,faz.koszty,kasa.koszty,bank.koszty,mg.koszty) then 'T' else 'N' end as koszty,
                         coalesce(velsavik.status,faz.status,kasa.status,bank.status,mg.status) as status,
                         s.osoba,
                         s.opera,
                         case when s.opera=1 then s.kwota when s.opera=3 then -s.kwota else 0 end as kwota_wn,
                         case when s.opera=2 then s.kwota when s.opera=4 then -s.kwota else 0 end as kwota_ma
                   from ks_dekret s
                   left join ks_velsavik velsavik on velsavik.id=s.id_ks_velsavik
                   left join ks_kasa_poz kasa on  kasa.id=s.id_ks_kasa_poz
                   left join ks_bank_poz bank on bank.id=s.id_ks_bank_poz
                   left join ks_faz faz on faz.id=s.id_ks_faz
                   left join mg_sprzedaz mg on mg.id=s.id_mg_sprzedaz
                   left join ks_plan_kont pk on  (position(pk.konto in s.konto)=1) and pk.rok=s.rok and pk.ksiegi=s.ksiegi
                   WHERE (s.rok,s.ksiegi,s.mc) between (:roka,:ksiegia,:mca) and (:rokb,:ksiegib,:mcb) and pk.poza_bil=:pb and sd<>'BO'
                   order by s.kb,s.nr_rap,s.pozyc,s.sd,s.ndowo,s.lporz
             ";


            // String.Replace swaps every case-sensitive "WHERE". This text has exactly one, so
            // WarSelekt goes in front of the main filter, joined to it by AND.
            if (WarSelekt != "")
                dekr = dekr.Replace("WHERE", "WHERE " + WarSelekt + " AND ");

            SqlSetCommand(dekr);
            // Years and books are cast to Int16 here and months to byte below, so the placeholders
            // receive those types.
            SqlAddParameter("roka", (Int16)roka);
            SqlAddParameter("rokb", (Int16)rokb);
            SqlAddParameter("ksiegia", (Int16)ksiegia);
            SqlAddParameter("ksiegib", (Int16)ksiegib);
            SqlAddParameter("mca", (byte)mca);
            SqlAddParameter("mcb", (byte)mcb);
            SqlAddParameter("pb", pozabil);
            // The result stays in slot 2, the table number A01 passes to DTVDruLoad when it prints
            // a month's postings.
            SqlOpenQuery(2);

        }

        #region A66
        public void A66()
        {
            // pcil is an integer array: the length of the matching plan-account prefix, followed
            // by the largest sl_anal.ilosc for each analytic position, joined by comma_concat.
            // Accounts with no matching ks_zsz row are removed by the coalesce filter. Only roka
            // and ksiegia are used, so the accounts come from the start year and books alone.
            kon_s = @"
            select konto,modulf1.konto_space(konto::text, pcil::integer[]) as konto_s
            from ( select z.konto as konto,string_to_array(length(p_konto)::text||','||cil,',')::int[] as pcil
                   from ( select q.konto as p_konto,comma_concat(ilosc::text) as cil
                          from ( select distinct on (p.konto,poz_anal) p.konto as konto, max(a.ilosc) as ilosc
                                 from ks_plan_kont p
                                 left join ks_struk_kont s on p.id=s.id_ks_plan_kont
                                 left join sl_anal a on a.id=s.id_sl_anal
                                 where (p.rok,p.ksiegi)=(:roka::smallint,:ksiegia::smallint)
                                 group by p.konto,poz_anal
                               ) q
                          group by q.konto
                        ) p
                  left join ks_zsz as z on position(p.p_konto in z.konto)=1 and (z.rok,ksiegi)=(:roka::smallint,:ksiegia::smallint)
                  where coalesce(z.konto,'-')<>'-'
                  group by z.konto ,p_konto,cil
                ) q
            order by konto	";

            SqlSetCommand(kon_s);
           
            // These go in without a C# cast; the SQL casts :roka and :ksiegia to smallint itself.
            SqlAddParameter("roka", roka);
            SqlAddParameter("ksiegia", ksiegia);
            
            
            SqlOpenQuery(7);
            // The rows from slot 7 are stored under the key "KON_S" once the query has been
            // opened.
            DTVSqlLoad(7, "KON_S");


        }
        #endregion A66

    }
}
