/*
 * Gathers data for a warehouse issue report: it reads one company header row, then runs a grouped
 * query over document lines within a year-month range. Both queries use query slot 0, so the
 * header row must be read before the second command replaces the first.
 */
namespace QualaTro.Report.M1.MgStrefa
{
    using QualaTro.Algor;

    public partial class MGSTREFAKP : ReportBase
    {
        public void A90()
        {
            // Fetches the company header fields for the report heading.
            base.SqlSetCommand("SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma ", 0);
            base.SqlOpenQuery(0, null);
            // Read right away, because slot 0 is reused for the detail query below.
            base.TFirma = (object[]) base.ReadSelect(0);
            // Keeps issue documents (type starting with W, excluding WZ1) and maps them to group
            // letters A to E. It keeps only items whose index matches the regex prefix. Quantities
            // and values are summed per type, index, price and name. Each line is rounded to two
            // decimals before summing, so two lines worth 1.004 give 2.00, not 2.01. Groups whose
            // summed quantity is zero are dropped.
            base.s1 = "\r\n            SELECT\r\n            \t\ttypdo,\r\n            \t\ttypin,\r\n            \t\tindek,\r\n            \t\tnazwa,\r\n            \t\til_mc,\r\n            \t\tilosc,\r\n            \t\tcena1,\r\n            \t\twart1,\r\n            \t\twart2\r\n            FROM (\r\n            SELECT\r\n            \t\ttypdo,\r\n            \t\ttypin,\r\n            \t\tindek,\r\n            \t\tnazwa,\r\n            \t\til_mc,\r\n            \t\tsum(ilosc) as ilosc,\r\n            \t\tcena1,\r\n            \t\tsum(round(ilosc*cena1,2)) as wart1,\r\n            \t\tsum(round(ilosc*cena2,2)) as wart2\r\n            FROM (\r\n               SELECT\r\n                      case\r\n                          when  (dmg.typdo='WZ' or dmg.typdo='WZ6')  then 'A'\r\n                          when  dmg.typdo='RU1' then 'B'\r\n                          when  dmg.typdo='WZ2' then 'C'\r\n                          when  dmg.typdo='WZ3' then 'D'\r\n                          else 'E'\r\n                      end as typdo,\r\n                      case\r\n                          when sln.indek='1D' then 'A'\r\n                          when sln.indek='1T' then 'B'\r\n                          when sln.indek='1M' then 'C'\r\n                      end as typin,\r\n                      sln.indek,\r\n                      case when trim(sln.indek)='XX' then sln.nazwa || '   '||coalesce(il_mc,0)::text||' M-C' else sln.nazwa end as nazwa,\r\n                      poz.ilosc,\r\n                      poz.cena1,\r\n                      poz.cena2,\r\n                      0 as il_mc\r\n               FROM mg_velsavik_pozycje poz\r\n               JOIN mg_slin sln ON sln.id = poz.id_mg_slin\r\n               JOIN mg_velsavik velsavik ON velsavik.id = poz.id_mg_velsavik\r\n               JOIN mg_dowody dmg ON dmg.id = velsavik.id_mg_dowody\r\n               JOIN mg_magazyny mag ON mag.id = velsavik.id_mg_magazyny\r\n               LEFT JOIN mg_jmiar jm1 ON jm1.id = poz.id_mg_jmiar\r\n               WHERE (velsavik.rok_kal,velsavik.mc_kal) BETWEEN (:a_rok,:a_mc) AND (:b_rok,:b_mc)\r\n                     AND substr(dmg.typdo,1,1)='W' AND substr(dmg.typdo,1,2)<>'RU' and substr(dmg.typdo,1,3)<>'WZ1'\r\n                     AND indek ~ '^(1/2H|1H|2H|3H)'\r\n                ) x\r\n            GROUP BY typdo,typin,indek,il_mc,cena1,nazwa\r\n            ORDER BY typdo,typin,indek,il_mc\r\n            ) eee\r\n            where ilosc <> 0.0\r\n            \t";
            SqlSetCommand(base.s1);
            // The bounds are compared as (year, month) pairs, so the year decides first and the
            // month only breaks ties, which lets a range cross a year end.
            SqlAddParameter("a_rok", base.arok);
            SqlAddParameter("a_mc", base.amc);
            SqlAddParameter("b_rok", base.brok);
            SqlAddParameter("b_mc", base.bmc);
            // The detail result is left open on slot 0, since this method does not read it.
            base.SqlOpenQuery(0, null);
        }
    }
}
