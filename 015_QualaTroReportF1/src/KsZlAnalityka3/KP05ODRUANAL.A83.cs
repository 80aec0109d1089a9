/*
 * Lists ledger postings from ks_dekret for an account prefix over a year/ledger/month range,
 * skipping 'BO' entries, and loads them into the data view "Q". The SQL text is kept in the dekr
 * field, narrowed for a single period by replacing the 75=75 placeholder, then bound to
 * parameters, opened as query 2 and loaded.
 */
namespace QualaTro.Report.F1.KsZlAnalityka3 {
    using System;
    using QualaTro.Algor;
public partial class KP05ODRUANAL : ReportBase {
#region !!!! Q method !!!!
#line hidden
        public void A83() {
            // The sort key is the account padded to 16 characters, the calendar year, a two-digit
            // month and the ledger. A month below -100 maps to -mc+12-100, so -101 sorts as 13.
            // kwota_wn takes opera 1 as positive and 3 as negative, kwota_ma takes 2 and 4 the
            // same way, and any other opera gives 0. koszty and status come from the first joined
            // source that is non-null.
            this.dekr = @"
                 select
             	        rpad(s.konto,16)||s.rok_kal||'.'||lpad((case when s.mc_kal<-100 then -s.mc_kal+12-100 else s.mc_kal end)::text,2,'0')||' '||s.ksiegi as sort,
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
                    left join sl_zlece zl on (zl.id)=(s.id_sl_zlece)
                    WHERE (s.rok,s.ksiegi,s.mc) between (:roka,:ksiegia,:mca) and (:rokb,:ksiegib,:mcb) and 75=75 and exists (select 1 from ks_plan_kont pk where (position(pk.konto in s.konto)=1) and pk.rok=s.rok and pk.ksiegi=s.ksiegi and pk.poza_bil=:pb) and sd<>'BO' and  s.konto~* ('^'||:_konto)
                    order by sort,s.kb,s.nr_rap,s.pozyc,s.sd,s.ndowo,s.lporz
              ";

 // When both ends of the range are the same period, the 75=75 no-op becomes an exact equality on
 // that period. Otherwise it stays always true.
 if( ((roka==rokb) && (ksiegia==ksiegib) && (mca==mcb))) { //rok
 dekr=dekr.Replace(@"75=75", @" (s.rok,s.ksiegi,s.mc)=(:roka,:ksiegia,:mca) and (s.rok,s.ksiegi,s.mc)=(:roka,:ksiegia,:mca) ") ;
}

            SqlSetCommand( dekr );

			SqlAddParameter("roka",roka) ;
			SqlAddParameter("rokb",rokb) ;
			SqlAddParameter("ksiegia",ksiegia) ;
			SqlAddParameter("ksiegib",ksiegib) ;
			SqlAddParameter("mca",ToInt(mca)) ;
			SqlAddParameter("mcb",ToInt(mcb)) ;
			SqlAddParameter("pb",pozabil) ;
			// _konto comes from T[0] and is matched case-insensitively as a regex anchored at the
			// start of the account, so regex characters in it take effect.
			SqlAddParameterT<string>("_konto",T[0]) ;

            // The query is opened under id 2, and the load below reads that same id.
            SqlOpenQuery( 2 /* Query 2*/ , null );
            DTVSqlLoadF(  2 /* Query 2*/, "Q" , 0 ) ;

        }
#endregion

    }
}
