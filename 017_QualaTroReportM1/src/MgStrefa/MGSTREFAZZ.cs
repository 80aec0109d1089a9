/*
 * Loads the company header into TFirma, then runs one query that returns labelled totals over the
 * year-month range from arok/amc to brok/bmc. Rows A and B split issue-document line values by an
 * item index pattern, C sums cash entries, and D, E and F sum bank and mg_wpl_park amounts. TFirma
 * is read from slot 0 before the same slot is reused.
 */
using QualaTro.Algor;

 namespace QualaTro.Report.M1.MgStrefa
{
public partial class MGSTREFAZZ : ReportBase
{
 public void A90()
 {
base.SqlSetCommand(@"SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma "); 
base.SqlOpenQuery(0);
base.TFirma=base.ReadSelect(0);
// Row comparisons order by year, then month: for example, 2007-03 lies between (2006,12) and
// (2007,6). The fixed 600.00 is added only to the B group, and only when the range includes
// 2007-03. If there are no B lines, no B row appears. Rows C to F have a NULL sum when nothing
// matches. UNION collapses nothing here because each branch has its own label.
s1=@"
            		SELECT
            				typin,
                   			sum(wart)+case when (2007,3) between (:a_rok,:a_mc) and (:b_rok,:b_mc) and typin='B' then 600.00 else 0 end
            		FROM (
            			 SELECT
            	  			CASE
            		              WHEN sln.indek~ '^(1/2H|1H|2H|3H)' THEN 'A' ELSE 'B'
            			         END as typin,
            			         round(ilosc*cena1,2) as wart
            	   FROM mg_velsavik_pozycje poz
            	   JOIN mg_slin sln ON sln.id = poz.id_mg_slin
            	   JOIN mg_velsavik velsavik ON velsavik.id = poz.id_mg_velsavik
            	   JOIN mg_dowody dmg ON dmg.id = velsavik.id_mg_dowody
            	   JOIN mg_magazyny mag ON mag.id = velsavik.id_mg_magazyny
            	   LEFT JOIN mg_jmiar jm1 ON jm1.id = poz.id_mg_jmiar
            	   WHERE (velsavik.rok_kal,velsavik.mc_kal) between (:a_rok,:a_mc) and (:b_rok,:b_mc)
                   	  	AND (substr(dmg.typdo,1,1)='W' or substr(dmg.typdo,1,2)='RU')
            	         	AND substr(dmg.typdo,1,3)<>'WZ1' AND substr(dmg.typdo,1,3)<>'RU1' AND sln.indek<>'N'
                			) x
            	  GROUP BY typin
            	 UNION
            	 SELECT
            			 'C' as typin ,
            			( SELECT
            					 sum(kwota)
            			  FROM ks_kasa_poz k
                            LEFT JOIN sl_sd sd ON sd.id=k.id_sl_sd
                            WHERE (k.rok_kal,k.mc_kal) between (:a_rok,:a_mc) AND (:b_rok,:b_mc)
                                  AND substr(sd.sd,1,3)='KPZ'
                           ) as sum
            	 UNION
            	 SELECT
            			 'D' as typin ,
            			( SELECT
            					 sum(kwota)
            			  FROM ks_bank_poz b
                            WHERE (b.rok_kal,b.mc_kal) between (:a_rok,:a_mc) AND (:b_rok,:b_mc)
                                  AND konto='24822'
                           ) as sum
            	 UNION
            	 SELECT
            			 'E' as typin ,
            			( SELECT
            					 sum(kwota_b)
            			  FROM mg_wpl_park wpl
            			  JOIN mg_wpl_park_spec spec ON spec.id_mg_wpl_park = wpl.id
            			WHERE (wpl.rok_kal,wpl.mc_kal) between (:a_rok,:a_mc) AND (:b_rok,:b_mc)
                                   ) as sum
            	 UNION
            	 SELECT
            			 'F' as typin ,
            			( SELECT
            					 sum(kwota)
            			  FROM ks_bank_poz b
                            WHERE (b.rok_kal,b.mc_kal) between (:a_rok,:a_mc) AND (:b_rok,:b_mc)
                                  AND konto='24823'
                           ) as sum
            	";
// Each named parameter is used in several branches, so each one is bound only once.
SqlSetCommand(s1);
SqlAddParameter("a_rok",arok);
SqlAddParameter("a_mc",amc);
SqlAddParameter("b_rok",brok);
SqlAddParameter("b_mc",bmc);
// The result replaces the company query in slot 0.
base.SqlOpenQuery(0);
        }
    }
}
