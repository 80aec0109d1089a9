/*
 * Step 90 of the report first reads the company header row into TFirma, then reuses query slot 0
 * for a grouped query over warehouse document lines. The second query covers calendar months from
 * (arok, amc) through (brok, bmc) and opens its result on slot 0.
 */
using QualaTro.Algor;
using QualaTro.Report.M1.MgStrefa;
using Microsoft.CSharp.RuntimeBinder;
using System.Runtime.CompilerServices;

namespace QualaTro.Report.M1.MgStrefa
{
    public partial class MGSTREFAS0 : ReportBase
    {
        public void A90()
        {
            // SUBTYP MGSTREFAS0

            // KROK 90
            this.SqlSetCommand("SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma ", 0);
            SqlOpenQuery(0, null);
            // The header row is read and kept before the second query reuses slot 0.
            this.TFirma = (object[])this.ReadSelect(0);
            // Document types WZ, RU1, WZ2 and WZ3 map to A–D and all others to E, so ORDER BY
            // typdo sorts groups in that fixed order. Only W* and RU* types are kept, minus those
            // starting WZ1, and only indexes beginning S0. Each line's value is rounded before
            // summing: three lines of 1 × 0.333 give 0.99, not 1.00.
            s1 =
@"
            SELECT typdo,typin,indek,nazwa,il_mc,sum(ilosc) as ilosc, cena1,sum(round(ilosc*cena1,2)) as wart1,sum(round(ilosc*cena2,2)) as wart2
            FROM (
               SELECT
                      case
                          when  dmg.typdo='WZ'  then 'A'
                          when  dmg.typdo='RU1' then 'B'
                          when  dmg.typdo='WZ2' then 'C'
                          when  dmg.typdo='WZ3' then 'D'
                          else 'E'
                      end as typdo,
                      case
                          when sln.indek='1D' then 'A'
                          when sln.indek='1T' then 'B'
                          when sln.indek='1M' then 'C'
                      end as typin,
                      sln.indek,
                      case when trim(sln.indek)='XX' then sln.nazwa || '   '||coalesce(il_mc,0)::text||' M-C' else sln.nazwa end as nazwa,
                      poz.ilosc,
                      poz.cena1,
                      poz.cena2,
                      0 as il_mc
               FROM mg_velsavik_pozycje poz
               JOIN mg_slin sln ON sln.id = poz.id_mg_slin
               JOIN mg_velsavik velsavik ON velsavik.id = poz.id_mg_velsavik
               JOIN mg_dowody dmg ON dmg.id = velsavik.id_mg_dowody
               JOIN mg_magazyny mag ON mag.id = velsavik.id_mg_magazyny
               LEFT JOIN mg_jmiar jm1 ON jm1.id = poz.id_mg_jmiar
               WHERE (velsavik.rok_kal,velsavik.mc_kal) between (:a_rok,:a_mc) AND (:b_rok,:b_mc)
                     AND (substr(dmg.typdo,1,1)='W' or substr(dmg.typdo,1,2)='RU') and substr(dmg.typdo,1,3)<>'WZ1'
                     AND indek ~ '^(S0)'
                ) x
            GROUP BY typdo,typin,indek,il_mc,cena1,nazwa
            ORDER BY typdo,typin,indek,il_mc
            	"
;
            this.SqlSetCommand(s1);
            // The row comparison lets the range cross a year boundary, so (2023,11) to (2024,2)
            // includes (2024,1). Both ends are inclusive.
            this.SqlAddParameter("a_rok", this.arok);
            this.SqlAddParameter("a_mc", this.amc);
            this.SqlAddParameter("b_rok", this.brok);
            this.SqlAddParameter("b_mc", this.bmc);
            this.SqlOpenQuery(0, null);
        } // MGSTREFAS0.A90
    } // class MGSTREFAS0
} // namespace QualaTro.Report.M1.MgStrefa
