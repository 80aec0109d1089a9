/*
 * Fetches ledger postings from ks_dekret for a range of year, book and month, adds data from their
 * linked source documents, and loads the rows for the report. A fixed SQL template is edited by
 * string replacement before it is set as the command: an extra selection condition, a
 * single-period condition and the off-balance flag. The range bounds are then bound as named
 * parameters, and the query is opened and loaded. It reads roka, rokb, ksiegia, ksiegib, mca, mcb,
 * pozabil and WarSelekt, and writes dekr.
 */
using Microsoft.CSharp.RuntimeBinder;
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using QualaTro;
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsZlAnalityka3
{
	public partial class ANALKONTZL3WODY : ReportBase
	{		
       /// <summary>
       /// Takes all input from report fields and returns nothing; its result is the loaded query
       /// data.
       /// </summary>
       public void A83()
        {
            dekr="\n                 select\n             "+
            "\t        rpad(s.konto,16)||s.rok_kal||'.'||lpad((case when s.mc_kal<-100 then -s.mc_kal+12-100 else s.mc_kal end)::text,2,'0')||' '||s.ksiegi as sort,\n                         1::int as lp_dekr,\n                         to_char(s.d_dowodu,'yymmdd'::text) as d_dowodu,\n                         coalesce(s.kb,to_char(s.term_p,'yymmdd'::text),'') as kb_term,\n                         s.nr_rap,\n                         coalesce(s.pozyc,0) as pozyc,\n                         s.sd,\n                         s.ndowo,\n                         s.lporz,\n                         to_char(s.d_vat,'yymmdd'::text)  as d_vat,\n            \t        coalesce(s.nr_dowodu,'') as nr_dowodu,\n                         coalesce(s.opis,'')||case when coalesce(zl.nr_zlece,'')<>'' then ':' else '' end||coalesce(zl.nr_zlece,'') as opis,\n                         case when coalesce(velsavik.koszty,faz.koszty,kasa.koszty,bank.koszty,mg.koszty) then 'T' else 'N' end as koszty,\n                         coalesce(velsavik.status,faz.status,kasa.status,bank.status,mg.status) as status,\n                         case when (s.rok_kal,s.mc_kal)>=(2021,6) then coalesce(velsavik.osoba_u,velsavik.osoba,mg.osoba_update,mg.osoba,faz.osoba_dekr,faz.osoba,kasa.osoba_u,kasa.osoba,bank.osoba_u,bank.osoba,s.osoba)  else s.osoba end as osoba,\n                         s.opera,\n                         case when s.opera=1 then s.kwota when s.opera=3 then -s.kwota else 0 end as kwota_wn,\n                         case when s.opera=2 then s.kwota when s.opera=4 then -s.kwota else 0 end as kwota_ma\n                   from ks_dekret s\n                   left join ks_velsavik velsavik on velsavik.id=s.id_ks_velsavik\n                   left join ks_kasa_poz kasa on  kasa.id=s.id_ks_kasa_poz\n                   left join ks_bank_poz bank on bank.id=s.id_ks_bank_poz\n                   left join ks_faz faz on faz.id=s.id_ks_faz\n                   left join mg_sprzedaz mg on mg.id=s.id_mg_sprzedaz\n                   left join ks_plan_kont pk on  (position(pk.konto in s.konto)=1) and pk.rok=s.rok and pk.ksiegi=s.ksiegi\n                   left join sl_zlece zl on (zl.id)=(s.id_sl_zlece)\n                   WHERE (s.rok,s.ksiegi,s.mc) between (:roka,:ksiegia,:mca) and (:rokb,:ksiegib,:mcb) and 75=75 and pk.poza_bil=:pb and sd<>'BO'\n                   order by sort,s.kb,s.nr_rap,s.pozyc,s.sd,s.ndowo,s.lporz\n             ";
			 
            // The inner select is passed as dollar-quoted text to iksys.select_do_baz, which
            // returns (baza, a) rows. Each posting travels as an 18-element text array that the
            // outer select unpacks and casts back. The sort key is the account padded to 16
            // characters, then calendar year, a two-digit month and the book. A month below -100
            // maps to -mc_kal+12-100, so -103 becomes 15. kwota_wn is kwota for opera 1 and minus
            // kwota for 3. kwota_ma does the same for 2 and 4. Any other opera gives 0.
            System.String zapytanie=
            "\n\n\n             select a[1] as sort,a[2]::int,a[3],a[4] as kb_term,a[5]::int as nr_rap,a[6]::int as pozyc,\n                    a[7] as sd,a[8]::int as ndowo,a[9]::int as lporz,a[10],a[11],a[12],a[13],a[14]::int,\n                    a[15],a[16]::int,a[17]::numeric(16,2),a[18]::numeric(16,2)\n                    from iksys.select_do_baz($$"+
            "\n                \n               select array[sort,lp_dekr::text,d_dowodu::text,kb_term::text,nr_rap::text,pozyc::text,\n                            sd,ndowo::text,lporz::text,d_vat::text,nr_dowodu,opis,koszty,status::text,\n                            osoba,opera::text,kwota_wn::text,kwota_ma::text]  as a\n                from(\n                 select\n             \t        rpad(s.konto,16)||s.rok_kal||'.'||lpad((case when s.mc_kal<-100 then -s.mc_kal+12-100 else s.mc_kal end)::text,2,'0')||' '||s.ksiegi as sort,\n                         1::int as lp_dekr,\n                         to_char(s.d_dowodu,'yymmdd'::text) as d_dowodu,\n                         coalesce(s.kb,to_char(s.term_p,'yymmdd'::text),'') as kb_term,\n                         s.nr_rap,\n                         coalesce(s.pozyc,0) as pozyc,\n                         s.sd,\n                         s.ndowo,\n                         s.lporz,\n                         to_char(s.d_vat,'yymmdd'::text)  as d_vat,\n            \t        coalesce(s.nr_dowodu,'') as nr_dowodu,\n                         coalesce(s.opis,'')||case when coalesce(zl.nr_zlece,'')<>'' then ':' else '' end||coalesce(zl.nr_zlece,'') as opis,\n                         case when coalesce(velsavik.koszty,faz.koszty,kasa.koszty,bank.koszty,mg.koszty) then 'T' else 'N' end as koszty,\n                         coalesce(velsavik.status,faz.status,kasa.status,bank.status,mg.status) as status,\n                         case when (s.rok_kal,s.mc_kal)>=(2021,6) then coalesce(velsavik.osoba_u,velsavik.osoba,mg.osoba_update,mg.osoba,faz.osoba_dekr,faz.osoba,kasa.osoba_u,kasa.osoba,bank.osoba_u,bank.osoba,s.osoba)  else s.osoba end as osoba,\n                         s.opera,\n                         case when s.opera=1 then s.kwota when s.opera=3 then -s.kwota else 0 end as kwota_wn,\n                         case when s.opera=2 then s.kwota when s.opera=4 then -s.kwota else 0 end as kwota_ma\n                   from ks_dekret s\n                   left join ks_velsavik velsavik on velsavik.id=s.id_ks_velsavik\n                   left join ks_kasa_poz kasa on  kasa.id=s.id_ks_kasa_poz\n                   left join ks_bank_poz bank on bank.id=s.id_ks_bank_poz\n                   left join ks_faz faz on faz.id=s.id_ks_faz\n                   left join mg_sprzedaz mg on mg.id=s.id_mg_sprzedaz\n                   left join ks_plan_kont pk on  (position(pk.konto in s.konto)=1) and pk.rok=s.rok and pk.ksiegi=s.ksiegi\n                   left join sl_zlece zl on (zl.id)=(s.id_sl_zlece)\n                   WHERE (s.rok,s.ksiegi,s.mc) between (:roka,:ksiegia,:mca) and (:rokb,:ksiegib,:mcb) and 75=75 and pk.poza_bil=:pb and sd<>'BO'\n                   \n                    ) x\n                 $$::text) x (baza text,a text[])\n                  order by sort,kb_term,nr_rap,pozyc,sd,ndowo,lporz\n             ";
             
             // Before June 2021 by rok_kal and mc_kal, osoba is the posting's own person. From
             // then on, the person on the linked source document comes first. Rows with sd 'BO'
             // are excluded. Because pk.poza_bil is tested in WHERE, a posting with no plan
             // account whose konto is a prefix of its own is dropped.
             dekr=zapytanie;      
             // A non-empty WarSelekt is inserted right after WHERE and joined with AND, so it can
             // only narrow the rows and must use the inner aliases such as s.
             if (WarSelekt!="") dekr=Replace(dekr,"WHERE","WHERE "+ WarSelekt+" AND ");
             // 75=75 is an always-true placeholder. It becomes an equality on
             // (s.rok,s.ksiegi,s.mc) only when both range ends name the same period.
             if (roka==rokb && ksiegia==ksiegib && mca==mcb)
            dekr=Replace(dekr,"75=75"," (s.rok,s.ksiegi,s.mc)=(:roka,:ksiegia,:mca) and (s.rok,s.ksiegi,s.mc)=(:roka,:ksiegia,:mca) ");
            // pozabil goes into the SQL text as a literal, so pk.poza_bil is compared with its
            // string form.
            dekr=Replace(dekr,":pb",ToString(pozabil));
           SqlSetCommand(dekr);
                   // BETWEEN compares (rok,ksiegi,mc) left to right, so within one year the book
                   // outranks the month: book 1 month 12 comes before book 2 month 1.
                   SqlAddParameter("roka",roka);SqlAddParameter("rokb",rokb);
                  SqlAddParameter("ksiegia",ksiegia);
                    SqlAddParameter("ksiegib",ksiegib);SqlAddParameter("mca",mca);SqlAddParameter("mcb",mcb);SqlAddParameter("pb",pozabil);
                   // Runs the command as query 2 and loads its rows under "Q", with columns in the
                   // outer select's order.
                   SqlOpenQuery(2,null);DTVSqlLoadF(2,"Q",0);
                    
        }
    }
    
}
