/*
 * Builds a totals row for the report. One SQL query sums hours from eight positions of a
 * per-contract work-card array for the selected year and month, optionally narrowed by the
 * selection filter. The single result row is printed as line "p02" labelled "Razem".
 */
namespace QualaTro.Report.H1.HrKartyPracy
{
    using QualaTro.Algor;

    public partial class KARTYPRAC : ReportBase
    {
        public void A02()
        {
            // The innermost select keeps one row per contract through distinct on. m_etet is the
            // schedule's m_etat divided by 60 and rounded to two places, so 450 gives 7.5, and it
            // falls back to 0 when no schedule row joins.
            this.s1 = @"
            	select 
            		  sum_godziny(karta[1]),sum_godziny(karta[2]),sum_godziny(karta[3]),sum_godziny(karta[4]),sum_godziny(karta[5]),
                      sum_godziny(karta[6]),sum_godziny(karta[7]),sum_godziny(karta[8])
            		 
            	from (
            	select kadry.karty_pracy(id_ka_umowy,rok,mc) as karta,nazwisko,imie,nr_prac,m_etet,id_ka_umowy
            	from (
            	select distinct on (id_ka_umowy) k.id_ka_umowy,p.nazwisko,p.imie,p.nr_prac,k.rok,k.mc,coalesce(round(h.m_etat/60.0,2),0) as m_etet
            	from ka_koszty_zwse k
            	left join ka_umowy u on u.id=k.id_ka_umowy
            	left join ka_perso p on p.id=u.id_ka_perso
            	left join ka_harmbza h on h.id_ka_umowy=k.id_ka_umowy and h.rok=:_roki and h.mc=:_mies
            	WHERE k.rok=:_roki and k.mc=:_mies
            	) f
            	) f1
            
            	";
            this.WarSelekt2 = this.SubWarSelekt(this.WarSelekt, "k.konto");
            // The filter is spliced in ahead of the existing year and month conditions. The query
            // text contains a single uppercase WHERE, so only that condition is changed.
            if (this.WarSelekt != "")
                this.s1 = Replace(this.s1, "WHERE", "WHERE " + this.WarSelekt + " AND ");
            this.SqlSetCommand(this.s1);
            this.SqlAddParameterT<short>("_roki", this.rokKala);
            this.SqlAddParameterT<short>("_mies", this.mcKala);
            this.SqlOpenQuery(1);
            this.T2 = (object[])this.ReadSelect(1);
            // The eighth sum, T2[7], is placed in the column before the first seven sums.
            this.DruP("p02", "", "", "", "", "Razem",
                          this.T2[7],
                          this.T2[0],
                          this.T2[1],
                          this.T2[2],
                          this.T2[3],
                          this.T2[4],
                          this.T2[5],
                          this.T2[6],
                          "", "");
        }
    }
}
