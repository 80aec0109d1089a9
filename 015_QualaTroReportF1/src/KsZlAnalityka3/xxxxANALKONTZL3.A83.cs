/*
 * Builds and runs the query listing individual postings for the chosen years, ledgers and months,
 * leaving out 'BO' documents, and loads the rows into the store under "Q" through slot 2. Each
 * row's sort key is the account padded to 16 characters followed by the calendar year.month, the
 * same form of label A81 builds. As a result, postings are ordered by account, then calendar
 * month, then the document fields.
 */
namespace QualaTro.Report.F1.KsZlAnalityka3
{
    using QualaTro.Algor;
    using System.Linq;
    using System.Runtime.CompilerServices;

    public partial class xxxxANALKONTZL3 : ReportBase
    {
        public void A83()
        {
            // kwota_wn is the amount for opera 1 and its negative for 3, and kwota_ma is the
            // amount for 2 and its negative for 4. Any other code gives 0 on both sides; for
            // example, opera 3 with kwota 50 gives kwota_wn -50 and kwota_ma 0. koszty is 'T' only
            // when the first non-null cost flag among the linked documents is true. opis gains ":"
            // plus the order number when one exists. 75=75 is always true and marks a spot for
            // replacement.
            base.dekr = @"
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
                   left join ks_plan_kont pk on  (position(pk.konto in s.konto)=1) and pk.rok=s.rok and pk.ksiegi=s.ksiegi
                   left join sl_zlece zl on (zl.id)=(s.id_sl_zlece)
                   WHERE (s.rok,s.ksiegi,s.mc) between (:roka,:ksiegia,:mca) and (:rokb,:ksiegib,:mcb) and 75=75 and pk.poza_bil=:pb and sd<>'BO'
                   order by sort,s.kb,s.nr_rap,s.pozyc,s.sd,s.ndowo,s.lporz
             ";
            if (base.WarSelekt != "")
            {
                // The selection condition goes in front of the existing conditions, joined with
                // AND.
                base.dekr = Replace(base.dekr, "WHERE", "WHERE " + base.WarSelekt + " AND ");
            }
            // When both bounds name the same year, ledger and month, the placeholder becomes
            // equality tests on that single triple; the between test stays in place as well.
            if ((base.roka == base.rokb) && (base.ksiegia == base.ksiegib) && (base.mca == base.mcb))
            {
                base.dekr = Replace(base.dekr, "75=75", " (s.rok,s.ksiegi,s.mc)=(:roka,:ksiegia,:mca) and (s.rok,s.ksiegi,s.mc)=(:roka,:ksiegia,:mca) ");
            }
            this.SqlSetCommand(base.dekr);
            this.SqlAddParameter("roka", base.roka);
            this.SqlAddParameter("rokb", base.rokb);
            this.SqlAddParameter("ksiegia", base.ksiegia);
            this.SqlAddParameter("ksiegib", base.ksiegib);
            this.SqlAddParameter("mca", base.mca);
            this.SqlAddParameter("mcb", base.mcb);
            this.SqlAddParameter("pb", base.pozabil);
            // Slot 2 keeps this result apart from A81's slot 1, so both row sets can exist
            // together.
            base.SqlOpenQuery(2, null);
            base.DTVSqlLoadF(2, "Q", 0);
        }
    }
}
