/*
 * Opens the entry-level query on slot 2. It returns one row per ks_dekret entry in the chosen
 * year, books and month range whose chart account has the requested poza_bil flag. The cost flag
 * and status come from the first linked source document that has them. An optional selection
 * filter is spliced into the SQL text before the seven named parameters are bound.
 */
using System;
using System.Linq;
using Microsoft.VisualBasic;
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsZlAnalityka
{
    /// <summary>
    /// Analiza zleceń
    /// </summary>
    public partial class ANALITKONTZL : ReportBase
    {
      


        public void A83()
        {
            // The sort key pads the account to 16 characters and appends the calendar year and a
            // two-digit month, so entries group by account and then by month; month 3 becomes
            // "03". Amounts are split by opera: 1 and 3 feed kwota_wn, 2 and 4 feed kwota_ma, and
            // 3 and 4 are negated.
            dekr = @"
                 select
             	        rpad(s.konto,16)||s.rok_kal||'.'||lpad(s.mc_kal::text,2,'0') as sort,
                         s.id,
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
                   WHERE (s.rok,s.ksiegi,s.mc) between (:roka,:ksiegia,:mca) and (:rokb,:ksiegib,:mcb) and pk.poza_bil=:pb
             ";

            if (WarSelekt != "")
            {

                // string.Replace changes every match, and this query holds a single uppercase
                // WHERE. The filter therefore lands at the head of the outer condition and is
                // joined to the range test by AND.
                dekr = dekr.Replace("WHERE", "WHERE " + WarSelekt + " AND ");
            }


            SqlSetCommand(dekr);

            SqlAddParameter("roka", roka);
            SqlAddParameter("rokb", rokb);
            SqlAddParameter("ksiegia", ksiegia);
            SqlAddParameter("ksiegib", ksiegib);
            SqlAddParameter("mca", mca);
            SqlAddParameter("mcb", mcb);
            SqlAddParameter("pb", pozabil);
       
            // Slot 2 keeps these entry rows apart from slot 0, which A90 uses for the company data
            // and the per-account summary.
            SqlOpenQuery(2);

        }









    }//klasa
}//namespace
