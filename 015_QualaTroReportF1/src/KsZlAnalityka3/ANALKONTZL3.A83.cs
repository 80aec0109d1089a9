/*
 * Builds the ks_dekret entry query for the range roka to mcb and edits its text for the selection
 * filter, a one-period range and one idfirm setting. It then binds seven parameters and runs the
 * query through SqlOpenQuery(2), followed by DTVSqlLoadF with the same 2. Every text edit must
 * come before SqlSetCommand, which reads dekr once.
 */
using QualaTro.Algor;
using Microsoft.CSharp.RuntimeBinder;
using System.Runtime.CompilerServices;
#line 2 "SeldaNix\Koszty\Report\F1\KsZlAnalityka3\ANALKONTZL3.cs"
namespace QualaTro.Report.F1.KsZlAnalityka3
{
	public partial class ANALKONTZL3 : ReportBase
	{
		
		public void A83()
		{
			// The sort key pads konto to 16 characters and appends rok_kal, a dot, a two-digit
			// month and ksiegi. An mc_kal below -100 is mapped to -mc_kal+12-100, so -103 prints
			// as 15. An opera of 1 or 2 puts kwota in kwota_wn or kwota_ma, 3 or 4 puts its
			// negation there, and any other opera leaves both at 0. koszty is T only when the
			// first non-null koszty among the joined sources is true. The always-true 85=85 and
			// 75=75 terms are markers for the replacements below.
			base.dekr = @"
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
                         case when (s.rok_kal,s.mc_kal)>=(2021,6) then coalesce(velsavik.osoba_u,velsavik.osoba,mg.osoba_update,mg.osoba,faz.osoba_dekr,faz.osoba,kasa.osoba_u,kasa.osoba,bank.osoba_u,bank.osoba,s.osoba)  else s.osoba end as osoba,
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
                   left join sl_zlece zl on (zl.id)=(s.id_sl_zlece)
                   WHERE (s.rok,s.ksiegi,s.mc) between (:roka,:ksiegia,:mca) and (:rokb,:ksiegib,:mcb) and 85=85 and 75=75 and pk.poza_bil=:pb and sd<>'BO'
                   order by sort,s.kb,s.nr_rap,s.pozyc,s.sd,s.ndowo,s.lporz
             ";
			
#line 34
			
#line 36
			if (WarSelekt != "")
			{
				
#line 38
				dekr = Replace(dekr, "WHERE", "WHERE " + WarSelekt + " AND ");
			}
			
#line 46
			if ((roka == rokb) && (ksiegia == ksiegib) && (mca == mcb))
			{
				
#line 48
				dekr = Replace(dekr, "75=75", @" (s.rok,s.ksiegi,s.mc)=(:roka,:ksiegia,:mca) and (s.rok,s.ksiegi,s.mc)=(:roka,:ksiegia,:mca) ");
			}
			
#line 55
			// coalesce takes the first non-null lp_dz among the five joined sources and falls back
			// to 0. Rows where that value is 0, or where all five are null, are therefore dropped.
			if ((idfirm == "WPK") && (wersjad == false))
			{
				
#line 57
				dekr = Replace(dekr, "85=85", @" coalesce(velsavik.lp_dz,kasa.lp_dz,bank.lp_dz,faz.lp_dz,mg.lp_dz,0)<>0   ");
			}
			
#line 60
			#region Sql
			this.SqlSetCommand(dekr);
			this.SqlAddParameter("roka", roka);
			this.SqlAddParameter("rokb", rokb);
			this.SqlAddParameter("ksiegia", ksiegia);
			this.SqlAddParameter("ksiegib", ksiegib);
			this.SqlAddParameter("mca", mca);
			this.SqlAddParameter("mcb", mcb);
			this.SqlAddParameter("pb", pozabil);
			this.SqlOpenQuery(2);
			this.DTVSqlLoadF(2, "Q", 0);
			#endregion
		}
	}
}
