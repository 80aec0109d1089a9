/*
 * Loads the company header row, then runs a report query that sums quantities and values of
 * sales-document positions for items whose index starts with S2 within a year/month range. Rows
 * are grouped by counterparty name, mapped document-type letter, il_mc and price, with each
 * group's serial numbers joined by commas. An optional extra condition from WarSelekt is spliced
 * into the WHERE clause before the range parameters are bound and the query is opened.
 */
using QualaTro.Algor;
namespace QualaTro.Report.M1.MgStrefa
{
    public partial class MGSTREFAS2K : ReportBase
    {
        public void A90()
   {
      // The first query reads the single company header row, which is kept in TFirma before the
      // main query replaces the command.
      SqlSetCommand(
            "SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma "
      );
      SqlOpenQuery();

      // ReadSelect's result is cast to an object array holding the selected company columns.
      TFirma = (object[])ReadSelect();
            
      // Serial ranges print as one number when from equals to, or to is null, and as "from-to"
      // otherwise. The range filter compares (year, month) pairs, so a span crossing a year
      // boundary still matches correctly. Document types become letters: WZ→A, RU→B, WZ2→C, WZ3→D,
      // WZ1→E, others→F.
      s1 = @"
       SELECT
          		skrot,
          		il_mc,
          		typdo,
          		cena1,
          		sum(ilosc) as ilosc,
          		sum(wart1),
          		comma_concat(numer)
      FROM (
      	SELECT
             	      COALESCE(    CASE
                  WHEN spr.zlepr::text = 'K'::text THEN kon.nazwa1::text || ' '|| coalesce(kon.nazwa2,'')::text || ' '||coalesce(kon.nazwa3,'')::text::text
                  WHEN spr.zlepr::text = 'P'::text THEN (per.nazwisko::text || ' '::text) || per.imie::text
                  WHEN spr.zlepr::text = 'Z'::text THEN (per.nazwisko::text || ' '::text) || per.imie::text
                  ELSE ''::text
              END, ''::text) AS skrot,
      	      coalesce(poz.il_mc,0) as il_mc,
      	                case
                    when  dmg.typdo='WZ'  then 'A'
                    when  dmg.typdo='RU' then 'B'
                    when  dmg.typdo='WZ2' then 'C'
                    when  dmg.typdo='WZ3' then 'D'
                    when  dmg.typdo='WZ1' then 'E'
                    else 'F'
                end as typdo,
      	      poz.cena1,
                    poz.ilosc,
                    round(poz.cena1*poz.ilosc,2) as wart1,
      	      a.numer
      FROM
      (
      SELECT poz.id as id_poz, velsavik.id as id_velsavik, comma_concat(  COALESCE(    CASE
                  WHEN nr_seryjny_od = coalesce(nr_seryjny_do,nr_seryjny_od)  THEN nr_seryjny_od
                  ELSE nr_seryjny_od||'-'||nr_seryjny_do
      		END, ''::text)) AS numer
      FROM mg_velsavik_pozycje poz
      JOIN mg_velsavik velsavik on velsavik.id = poz.id_mg_velsavik
      LEFT JOIN mg_serie ser ON poz.id = ser.id_mg_velsavik_pozycje
      GROUP BY poz.id, velsavik.id ) a
                 JOIN mg_velsavik_pozycje poz ON poz.id = a.id_poz
      	      JOIN mg_slin sln ON sln.id = poz.id_mg_slin
      	      JOIN mg_velsavik velsavik ON velsavik.id = a.id_velsavik
      	      JOIN mg_dowody dmg ON dmg.id = velsavik.id_mg_dowody
      	      LEFT JOIN mg_sprzedaz spr ON spr.id = velsavik.id_mg_sprzedaz
      	      LEFT JOIN kontr_perso k_p ON k_p.id = spr.id_kontr_perso AND k_p.kp::text = spr.zlepr::text
      	      LEFT JOIN kontr kon ON kon.id = k_p.id_kontr AND k_p.kp::text = 'K'::text
                    LEFT JOIN ka_perso per ON per.id = k_p.id_perso AND (k_p.kp::text = 'P'::text OR k_p.kp::text = 'Z'::text)
                  WHERE (velsavik.rok_kal,velsavik.mc_kal) BETWEEN (:a_rok,:a_mc) AND (:b_rok,:b_mc) AND poz.ilosc<>0 AND
      		  indek ~ '^(S2)' AND (substr(dmg.typdo,1,1)='W' or substr(dmg.typdo,1,2)='RU') AND substr(dmg.typdo,1,3)<>'WZ1' ) x
      		 GROUP BY skrot,typdo,il_mc, cena1
      	";

            // The string contains only one WHERE, so the extra condition is prefixed to the outer
            // filter and joined to it with AND.
            if (WarSelekt != "")
                s1 = Replace(s1, "WHERE", "WHERE " + WarSelekt + " AND ");

            SqlSetCommand(s1);
            SqlAddParameter("a_rok", arok);
            SqlAddParameter("a_mc", amc);
            SqlAddParameter("b_rok", brok);
            SqlAddParameter("b_mc", bmc);
            // The result set is left open for the report to read after this method returns.
            SqlOpenQuery();
        }
   }
}
