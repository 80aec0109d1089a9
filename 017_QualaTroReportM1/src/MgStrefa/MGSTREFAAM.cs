/*
 * Reads the company header row, then opens a summary query over warehouse document positions for a
 * year-month range taken from arok, amc, brok and bmc, which must be set before A90 runs. Both
 * queries go through the inherited SqlSetCommand/SqlOpenQuery helpers on query index 0. The header
 * row is therefore copied into TFirma before the second query replaces it, and the summary result
 * is left open without being read here.
 */
using System.Data.Odbc;
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgStrefa
{
    public partial class MGSTREFAAM: ReportBase
    {
        public void A90()
        {
            SqlSetCommand(@"SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma ");
            SqlOpenQuery(0);
            // The header row is taken now because query index 0 is reused for the summary query
            // below.
            TFirma = (object[])ReadSelect(0);

            // The innermost select maps each position to a group letter. WZ and WZ6 split on
            // drugi_sam into A (false) and B (true), and a null drugi_sam matches neither, so it
            // falls to F. RU becomes C, WZ2 becomes D and WZ3 becomes E. A quantity goes into one
            // ilosc_* column only when the trimmed index equals B, C or C1–C5, and into its
            // iloscc_* twin only when um_cyw is true. The regex admits any index starting with B
            // or C, so an index such as C7 adds to ilosc but to no split column.
            s1 = @"
            SELECT typdo,
                   il_mc,
                   ilosc_b,
                   ilosc_c,
                   ilosc_c1,
                   ilosc_c2,
                   ilosc_c3,
                   ilosc_c4,
                   ilosc_c5,
                   ilosc,
                   cena_group,
                   wart1,
                   wart2,
            	  iloscc_b,
            	  iloscc_c,
            	  iloscc_c1,
            	  iloscc_c2,
            	  iloscc_c3,
            	  iloscc_c4,
            	  iloscc_c5
            FROM(
            SELECT typdo,
                   il_mc,
                   sum(ilosc_b) as ilosc_b,
                   sum(ilosc_c) as ilosc_c,
                   sum(ilosc_c1) as ilosc_c1,
                   sum(ilosc_c2) as ilosc_c2,
                   sum(ilosc_c3) as ilosc_c3,
                   sum(ilosc_c4) as ilosc_c4,
                   sum(ilosc_c5) as ilosc_c5,
                   sum(ilosc) as ilosc,
                   cena_group,
                   sum(round(ilosc*cena1,2)) as wart1,
                   sum(round(ilosc*cena2,2)) as wart2,
            	  sum(iloscc_b) as iloscc_b,
            	  sum(iloscc_c) as iloscc_c,
            	  sum(iloscc_c1) as iloscc_c1,
            	  sum(iloscc_c2) as iloscc_c2,
            	  sum(iloscc_c3) as iloscc_c3,
            	  sum(iloscc_c4) as iloscc_c4,
            	  sum(iloscc_c5) as iloscc_c5
            FROM (
               SELECT
                      case
                          when  (dmg.typdo='WZ' or dmg.typdo='WZ6')  and poz.drugi_sam=false then 'A'
                          when  (dmg.typdo='WZ' or dmg.typdo='WZ6')  and poz.drugi_sam then 'B'
                          when  dmg.typdo='RU'  then 'C'
                          when  dmg.typdo='WZ2' then 'D'
                          when  dmg.typdo='WZ3' then 'E'
                          else 'F'
                      end as typdo,
                      sln.indek,
                      case when trim(dmg.typdo)='WZ' then coalesce(il_mc,0)::text||' M-C' else sln.nazwa end as nazwa,
                      case when trim(sln.indek)='B' then ilosc else 0 end as ilosc_b,
                      case when trim(sln.indek)='C' then ilosc else 0 end as ilosc_c,
                      case when trim(sln.indek)='C1' then ilosc else 0 end as ilosc_c1,
                      case when trim(sln.indek)='C2' then ilosc else 0 end as ilosc_c2,
                      case when trim(sln.indek)='C3' then ilosc else 0 end as ilosc_c3,
                      case when trim(sln.indek)='C4' then ilosc else 0 end as ilosc_c4,
                      case when trim(sln.indek)='C5' then ilosc else 0 end as ilosc_c5,
                      poz.ilosc,
                      poz.cena1,
                      case when trim(dmg.typdo)='RU' then 0.0 else poz.cena1 end as cena_group,
                      poz.cena2,
                      case
                          when  (dmg.typdo='WZ' or dmg.typdo='WZ6') and poz.drugi_sam=false then coalesce(poz.il_mc,0)
                          when  (dmg.typdo='WZ' or dmg.typdo='WZ6') and poz.drugi_sam then 0
                          when  dmg.typdo='RU'  then 0
                          when  dmg.typdo='WZ2' then 0
                          when  dmg.typdo='WZ3' then 0
                          else 0
                      end as il_mc,
                      case when trim(sln.indek)='B' and poz.um_cyw then ilosc else 0 end as iloscc_b,
                      case when trim(sln.indek)='C' and poz.um_cyw then ilosc else 0 end as iloscc_c,
                      case when trim(sln.indek)='C1' and poz.um_cyw then ilosc else 0 end as iloscc_c1,
                      case when trim(sln.indek)='C2' and poz.um_cyw then ilosc else 0 end as iloscc_c2,
                      case when trim(sln.indek)='C3' and poz.um_cyw then ilosc else 0 end as iloscc_c3,
                      case when trim(sln.indek)='C4' and poz.um_cyw then ilosc else 0 end as iloscc_c4,
                      case when trim(sln.indek)='C5' and poz.um_cyw then ilosc else 0 end as iloscc_c5
               FROM mg_velsavik_pozycje poz
               JOIN mg_slin sln ON sln.id = poz.id_mg_slin
               JOIN mg_velsavik velsavik ON velsavik.id = poz.id_mg_velsavik
               JOIN mg_dowody dmg ON dmg.id = velsavik.id_mg_dowody
               JOIN mg_magazyny mag ON mag.id = velsavik.id_mg_magazyny
               LEFT JOIN mg_jmiar jm1 ON jm1.id = poz.id_mg_jmiar
               WHERE (velsavik.rok_kal,velsavik.mc_kal) between (:a_rok,:a_mc) AND (:b_rok,:b_mc)
                     AND (substr(dmg.typdo,1,1)='W' or substr(dmg.typdo,1,2)='RU') and substr(dmg.typdo,1,3)<>'WZ1'
                     AND indek ~ '^(B|C|C1|C2|C3|C4|C5)'
                ) x
            GROUP BY typdo,il_mc,cena_group
            ORDER BY typdo,il_mc ) as eee
            where ilosc_b <> 0.0 or ilosc_c <> 0.0 or ilosc_c1 <> 0.0 or ilosc_c2 <> 0.0 or ilosc_c3 <> 0.0 or ilosc_c4 <> 0.0 or ilosc_c5 <> 0.0 or ilosc <> 0.0
            	";

            // Rows are grouped by letter, il_mc and cena_group. RU rows get cena_group 0.0, so for
            // each il_mc they collapse into one group, while wart1 and wart2 still round each
            // line's quantity times its own price to 2 decimals before summing. il_mc is nonzero
            // only for group A, with null counted as 0. Groups whose quantity sums are all zero
            // are dropped by the outer where.
            SqlSetCommand(s1);
            // The period is compared as inclusive (year, month) pairs, year first: from (Y,11) to
            // (Y+1,2) includes (Y+1,1) but not (Y,10) or (Y+1,3).
            SqlAddParameter("a_rok", arok);
            SqlAddParameter("a_mc", amc);
            SqlAddParameter("b_rok", brok);
            SqlAddParameter("b_mc", bmc);
            // This replaces the header query on index 0, and its rows are left for later reads.
            SqlOpenQuery(0);


        }
    }
}
