/*
 * Loads the data for a sales report, limited to items whose code starts with ON. It first reads
 * the company header row into TFirma. It then opens one grouped query over warehouse document
 * positions for an inclusive year/month range running from arok/amc to brok/bmc.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgStrefa
{
    /// <summary>
    /// Strefa - raport całościowy dotyczący sprzedaży ON 
    /// </summary>
    public partial class MGSTREFAON : ReportBase
    {
        /// <summary>
        /// Runs the header query and then the detail query. The header result is read into TFirma
        /// right away. The detail result is left open and is not read in this method.
        /// </summary>
        public void A90()
        {
            SqlSetCommand("SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma ", 0);
            SqlOpenQuery();
            // ReadSelect(0) reads the result of the command set in slot 0, and the result is cast
            // to an object array.
            TFirma = (object[])ReadSelect(0);

            // Document types are mapped to group letters A–F, and WZ/WZ6 are split by drugi_sam.
            // RU rows get cena_group 0, so RU lines at different prices merge into one group. Only
            // first-group WZ/WZ6 rows keep il_mc. Each line is rounded before summing, so 2.5 ×
            // 3.999 gives 10.00. The tuple BETWEEN compares year first, so month 11 of one year
            // through month 2 of the next is included. Groups whose net quantity is zero are
            // dropped.
            s1 = $@"
            SELECT typdo,
            	  typin,
            	  indek,
            	  nazwa,
            	  il_mc,
            	  ilosc,
            	  cena_group,
            	  wart1,
            	  wart2,
            	  iloscc_on
            FROM
            (
            select typdo,
            	  typin,
            	  indek,
            	  nazwa,
            	  il_mc,
            	  sum(ilosc) as ilosc,
            	  cena_group,
            	  sum(round(ilosc*cena1,2)) as wart1,
            	  sum(round(ilosc*cena2,2)) as wart2,
            	  sum(iloscc_on) as iloscc_on
            from (
               select
                      case
                          when  (dmg.typdo='WZ' or dmg.typdo='WZ6') and poz.drugi_sam=false then 'A'
                          when  (dmg.typdo='WZ' or dmg.typdo='WZ6') and poz.drugi_sam then 'B'
                          when  dmg.typdo='RU' then 'C'
                          when  dmg.typdo='WZ2' then 'D'
                          when  dmg.typdo='WZ3' then 'E'
                          else 'F'
                      end as typdo,
                      case
                          when sln.indek='1D' then 'A'
                          when sln.indek='1T' then 'B'
                          when sln.indek='1M' then 'C'
                      end as typin,
                      sln.indek,
                      case when (dmg.typdo='WZ' or dmg.typdo='WZ6') then sln.nazwa || '   '||coalesce(il_mc,0)::text||' M-C' else sln.nazwa end as nazwa,
                      poz.ilosc,
                      poz.cena1,
                      case when trim(dmg.typdo)='RU' then 0.0 else poz.cena1 end as cena_group,
                      poz.cena2,
                      case
                          when  (dmg.typdo='WZ' or dmg.typdo='WZ6') and poz.drugi_sam=false then coalesce(poz.il_mc,0)
                          when  (dmg.typdo='WZ' or dmg.typdo='WZ6') and poz.drugi_sam then 0
                          when  dmg.typdo='RU' then 0
                          when  dmg.typdo='WZ2' then 0
                          when  dmg.typdo='WZ3' then 0
                          else 0
                      end as il_mc,
                      case when trim(sln.indek)='ON' and poz.um_cyw then ilosc else 0 end as iloscc_on
               FROM mg_velsavik_pozycje poz
               JOIN mg_slin sln ON sln.id = poz.id_mg_slin
               JOIN mg_velsavik velsavik ON velsavik.id = poz.id_mg_velsavik
               JOIN mg_dowody dmg ON dmg.id = velsavik.id_mg_dowody
               JOIN mg_magazyny mag ON mag.id = velsavik.id_mg_magazyny
               LEFT JOIN mg_jmiar jm1 ON jm1.id = poz.id_mg_jmiar
               WHERE (velsavik.rok_kal,velsavik.mc_kal) between (:a_rok,:a_mc) AND (:b_rok,:b_mc)
                     AND (substr(dmg.typdo,1,1)='W' or substr(dmg.typdo,1,2)='RU') and substr(dmg.typdo,1,3)<>'WZ1'
                     AND indek ~ '^(ON)'
                ) x
            group by typdo,typin,indek,il_mc,cena_group,nazwa
            order by typdo,typin,indek,il_mc
            ) as ee
            where ilosc <> 0.0
            	";

            // The named parameters fill :a_rok, :a_mc, :b_rok and :b_mc. They are added after the
            // command is set and before the query is opened.
            SqlSetCommand(s1);
            SqlAddParameter("a_rok", arok);
            SqlAddParameter("a_mc", amc);
            SqlAddParameter("b_rok", brok);
            SqlAddParameter("b_mc", bmc);
            SqlOpenQuery();
        }
    }
}
