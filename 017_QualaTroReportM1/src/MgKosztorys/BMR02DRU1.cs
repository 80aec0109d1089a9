/*
 * Loads company header data, then runs a query that lists the positions of one cost estimate with
 * demand, fulfilled quantity, warehouse stock and competing demand from other positions. The
 * company row is read into TFirma before the second query replaces the command, and that second
 * query is left open.
 */
using Microsoft.CSharp;
using System.Data.SqlTypes;
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgKosztorys
{
    /// <summary> 
    ///  M1 wszystkie symbole
    /// </summary>
public partial class BMR02DRU1 : ReportBase
{
    public void A90()
    {
        SqlSetCommand("SELECT nazwa1,nazwa2,miejsce,adres,numer,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma1 ");
        SqlOpenQuery();
        // Company data is read here, before the command text is replaced below.
        TFirma = ReadSelect();
// The inner subquery groups positions by item, warehouse and external index, collecting their ids
// into idy. zapotrzebowanie_inne then skips those ids and counts only dated, unfinished demand no
// later than the group's date, from estimates whose status_realizacji isn't 2. A null warehouse
// matches every warehouse.
s1 = @"
		select z.kon_zlece||z.nr_zlece as konto,z.opis,
			  k.lporz,k.symbol,k.kierownik,
			  p.lporz,p.indek_obcy,s.indek,s.nazwa,
		  	  to_char(p.data,'yyyy.MM.dd'),
			  coalesce(ilosc,0) as zapotrzebowanie,
		  		  coalesce(ilosc_stan,0) as realizacja,
		  		  ( SELECT 	coalesce(sum(stan),0)
			    FROM v_kpr
		         WHERE v_kpr.id_mg_slin = p.id_mg_slin and
			        (v_kpr.id_mg_magazyny=p.id_mg_magazyny or p.id_mg_magazyny is null) AND v_kpr.stan > 0
		  		  ) as stan_magazynu,
			  (  SELECT coalesce(sum(ilosc),0)
				FROM mg_kosztorys_poz p1
				left join mg_kosztorys k on k.id=p1.id_mg_kosztorys
				WHERE p1.id_mg_slin = p.id_mg_slin
			     	 and (p1.id_mg_magazyny=p.id_mg_magazyny or p.id_mg_magazyny is null)
				      and coalesce(k.status_realizacji,0)<>2
				      and p1.data<=p.data
				      and  not p1.id=any(idy)
				      and p1.data is not null
				      and p1.ilosc> coalesce(p1.ilosc_stan,0)
			  ) as  zapotrzebowanie_inne
		from (
			select
	        	string_to_array(comma_concat(p.id::text),',')::bigint[] as idy,
			min(lporz) as lporz,
			p.indek_obcy,id_mg_slin,
			p.id_mg_magazyny,
			max(p.data) as data,
			sum(ilosc)  as ilosc,
			sum(coalesce(ilosc_stan,0)) as ilosc_stan,
			p.id_mg_kosztorys
			from mg_kosztorys_poz p
			WHERE p.id_mg_kosztorys=:_id
			group by id_mg_slin,id_mg_magazyny,indek_obcy,p.id_mg_kosztorys
		 ) p
		 left join mg_slin s on s.id=p.id_mg_slin
	 	 left join mg_kosztorys k on k.id=p.id_mg_kosztorys
		 left join sl_zlece z on z.id=k.id_sl_zlece
		 ORDER BY p.lporz
	";
        SqlSetCommand(s1);
        // T[0] is bound to :_id, which selects the estimate in the inner subquery.
        SqlAddParameter("_id", T[0]);
        // Rows stay open, ordered by each group's smallest lporz.
        SqlOpenQuery();
    }

}

}
