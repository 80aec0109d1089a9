/*
 * Loads ledger postings for a range of year, book and month into the report's Q data set, each row
 * with its Wn and Ma amounts and a cost flag and status taken from the first linked source
 * document found. A83 sets the SQL text, binds the parameters, opens the query on slot 2 and then
 * loads slot 2.
 */
using System;
using System.Linq;
using System.Dynamic;
using QualaTro.Algor;
using Microsoft.CSharp.RuntimeBinder;

namespace QualaTro.Report.F1.KsZlAnalityka3
{
    public partial class XXXKP05ODRUANAL : ReportBase
    {
        public void  A83()
          {
          // Rows with sd 'BO' are left out, and konto must match :_konto as a case-insensitive
          // regex anchored at the start. A month below -100 sorts as -mc_kal+12-100, so -101 gives
          // 13. Opera 1 and 2 put kwota into Wn and Ma, 3 and 4 put in its negative, and any other
          // opera gives 0 on both sides.
          dekr = @"
                 select
             	        rpad(s.konto,16)||s.rok_kal||'.'||lpad((case when s.mc_kal<-100 then -s.mc_kal+12-100 else s.mc_kal end)::text,2,'0') as sort,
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
                         coalesce(s.opis,'')||case when coalesce(zl.nr_zlece,'')<>'' then ':' else '' end||coalesce(zl.nr_zlece,'') as opis,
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
                   left join sl_zlece zl on (zl.id,zl.rok)=(s.id_sl_zlece,s.rok)
                   WHERE (s.rok,s.ksiegi,s.mc) between (:roka,:ksiegia,:_mca) and (:rokb,:ksiegib,:_mcb) and 75=75 and sd<>'BO' and  s.konto~* ('^'||:_konto)
                   order by sort,s.kb,s.nr_rap,s.pozyc,s.sd,s.ndowo,s.lporz
             ";
          // When both ends of the range are the same period, the 75=75 placeholder becomes an
          // equality test on that period; otherwise it stays as a condition that is always true.
          if(roka==rokb&&ksiegia==ksiegib&&mcKala==mcKalb) dekr=dekr.Replace("75=75", " (s.rok,s.ksiegi,s.mc)=(:roka,:ksiegia,:_mca) and (s.rok,s.ksiegi,s.mc)=(:roka,:ksiegia,:_mca) ");
          SqlSetCommand(dekr);
          SqlAddParameter("roka",roka);
          SqlAddParameter("rokb",rokb);
          SqlAddParameter("ksiegia",ksiegia);
          SqlAddParameter("ksiegib",ksiegib);
          SqlAddParameter("_mca",ToInt(_mca));
          SqlAddParameter("_mcb",ToInt(_mcb));
          SqlAddParameter("pb",pozabil);
          // The first element of T is used as the account prefix, so any regex characters in it
          // take effect.
          SqlAddParameterT<string>("_konto",T[0]);
          SqlOpenQuery(2);
          DTVSqlLoadF(2,"Q",0); 
          }
    } 
}
