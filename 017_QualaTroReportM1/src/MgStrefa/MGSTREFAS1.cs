/*
 * Builds the data for a warehouse issue report. First it reads the company header into TFirma.
 * Then it runs a grouped query over document positions for a year/month range, and leaves that
 * query open.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgStrefa
{
    public partial class MGSTREFAS1 : ReportBase
    {
        public void A90()
        {

            // The company header is read into TFirma with ReadSelect before the same command
            // mechanism is set up again for the main query.
            SqlSetCommand("SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma ");
            SqlOpenQuery();
            base.TFirma = ReadSelect();

            // Only document types starting with W or RU are kept, WZ1 excluded, and only indexes
            // starting with S1. Types map to sort letters: WZ to A, RU to B, WZ2 to C, WZ3 to D,
            // any other to E. For WZ rows only, il_mc is kept and appended to the name with the
            // suffix M-C, so those rows also group by that count. Rows whose summed quantity is
            // zero are dropped.
            this.s1 = @"
            SELECT  typdo,
            	typin,
            	indek,
            	nazwa,
            	il_mc,
            	ilosc,
            	cena1,
            	wart1,
            	wart2,
            	wart3
            FROM (
            SELECT    typdo,
            		typin,
            		indek,
            		nazwa,
            		il_mc,
            		sum(ilosc) as ilosc,
            		cena1,
            		sum(round(ilosc*cena1,2)) as wart1,
            		sum(round(ilosc*cena2,2)) as wart2,
            		sum(round(ilosc*cena2,2)) as wart3
            FROM (
               select
                      case
                          when  dmg.typdo='WZ'  then 'A'
                          when  dmg.typdo='RU' then 'B'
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
                      case when dmg.typdo='WZ' then sln.nazwa || '   '||coalesce(il_mc,0)::text||' M-C' else sln.nazwa end as nazwa,
                      poz.ilosc,
                      poz.cena1,
                      poz.cena2,
            		case
                          when  dmg.typdo='WZ'  then coalesce(poz.il_mc,0)
                          when  dmg.typdo='RU1' then 0
                          when  dmg.typdo='WZ2' then 0
                          when  dmg.typdo='WZ3' then 0
                          else 0
                      end as il_mc
               FROM mg_velsavik_pozycje poz
               JOIN mg_slin sln ON sln.id = poz.id_mg_slin
               JOIN mg_velsavik velsavik ON velsavik.id = poz.id_mg_velsavik
               JOIN mg_dowody dmg ON dmg.id = velsavik.id_mg_dowody
               JOIN mg_magazyny mag ON mag.id = velsavik.id_mg_magazyny
               LEFT JOIN mg_jmiar jm1 ON jm1.id = poz.id_mg_jmiar
               WHERE (velsavik.rok_kal,velsavik.mc_kal) between (:a_rok,:a_mc) AND (:b_rok,:b_mc)
                     AND (substr(dmg.typdo,1,1)='W' or substr(dmg.typdo,1,2)='RU') and substr(dmg.typdo,1,3)<>'WZ1'
                     AND indek ~ '^(S1)'
                ) x
            GROUP BY typdo,typin,indek,il_mc,cena1,nazwa
            ORDER BY typdo,typin,indek,il_mc ) as eee
            where ilosc <> 0.0
            	";

            // The period filter compares (year, month) pairs as rows, so a range from month 11 of
            // one year to month 2 of the next covers months 11, 12, 1 and 2.
            this.SqlSetCommand(this.s1);
            this.SqlAddParameter("a_rok", this.arok);
            this.SqlAddParameter("a_mc", this.amc);
            this.SqlAddParameter("b_rok", this.brok);
            this.SqlAddParameter("b_mc", this.bmc);
            // The grouped result stays open and is not read in this method.
            SqlOpenQuery();
        }

    }
}
