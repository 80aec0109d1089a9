/*
 * Builds the figures for the FASR01 report in two queries. The first reads the company header row
 * into TFirma. The second sums quantities and line values at four prices over v_mg_obroty_analiza
 * for a year, month and book range. Three flags choose its grouping columns, and its rows are left
 * open on query slot 0.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.M1.IxvaVan
{
    public partial class FASR01 : ReportBase
    {
        public void A90()
        {
            SqlSetCommand("SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma ", 0);
            SqlOpenQuery(0);
            // TFirma takes the header row before slot 0 is reused by the second query below.
            TFirma = ReadSelect(0);
            // Every value sums rounded per-line amounts. wart0 always uses ilosc; the other three
            // use ilosc_przel whenever jmiar2 is set. The tuple BETWEEN compares year, then month,
            // then book, so (2024,1,x) falls inside (2023,11,…)–(2024,2,…).
            s1 = @"
                   select
                          sum(ilosc) as ilosc,
                          sum(round(cena0*ilosc,2)) as wart0,
                          sum(case when jmiar2 is not null then round(cena1*ilosc_przel,2)  else round(cena1*ilosc,2)  end) as wart1,
                          sum(case when jmiar2 is not null then round(cena2n*ilosc_przel,2) else round(cena2n*ilosc,2) end) as wart2n,
                          sum(case when jmiar2 is not null then round(cena2b*ilosc_przel,2) else round(cena2b*ilosc,2) end) as wart2b,
                          grup,
            			blok_raport
                   from v_mg_obroty_analiza
                   WHERE (spr_rok_kal,spr_mc_kal,spr_ksiegi) BETWEEN (:a_rok,:a_mc,:ksiegia) AND (:b_rok,:b_mc,:ksiegib)
                   GROUP BY grup, blok_raport
                   ORDER BY grup
            	";

            // The branches cover each of the eight on/off mixes of grup_rej, grup_mag and
            // grup_velsavik. opera always comes first, and the else covers no flag set. The grup
            // placeholder appears in the select list, GROUP BY and ORDER BY.
            if (grup_rej && grup_mag && grup_velsavik)
            {
                s1 = Replace(s1, "grup", " opera,rejestr||' '||rej_nazwa,magazyn,typdo ");
            }
            else if (grup_rej && grup_mag && !grup_velsavik)
            {
                s1 = Replace(s1, "grup", " opera,rejestr||' '||rej_nazwa,magazyn ");
            }
            else if (grup_rej && grup_velsavik && !grup_mag)
            {
                s1 = Replace(s1, "grup", " opera,rejestr||' '||rej_nazwa,typdo ");
            }
            else if (grup_rej && !grup_mag && !grup_velsavik)
            {
                s1 = Replace(s1, "grup", " opera,rejestr||' '||rej_nazwa ");
            }
            else if (grup_mag && grup_velsavik && !grup_rej)
            {
                s1 = Replace(s1, "grup", " opera,magazyn,typdo ");
            }
            else if (grup_mag && !grup_rej && !grup_velsavik)
            {
                s1 = Replace(s1, "grup", " opera,magazyn ");
            }
            else if (grup_velsavik && !grup_rej && !grup_mag)
            {
                s1 = Replace(s1, "grup", " opera,typdo ");
            }
            else
            {
                s1 = Replace(s1, "grup", " opera ");
            }

            // The trailing AND keeps the period condition applied after the extra filter.
            if (WarSelekt != "") s1 = Replace(s1, "WHERE", "WHERE " + WarSelekt + " AND ");
            SqlSetCommand(s1);
            SqlAddParameter("a_rok", rokKala);
            SqlAddParameter("a_mc", mcKala);
            SqlAddParameter("b_rok", rokKalb);
            SqlAddParameter("b_mc", mcKalb);
            SqlAddParameter("ksiegia", ksiegia);
            SqlAddParameter("ksiegib", ksiegib);
            SqlOpenQuery(0);
        }
    }
}
