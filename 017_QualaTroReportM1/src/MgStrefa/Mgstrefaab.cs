/*
 * Builds a summary of sales of 1D, 1T and 1M subscription items over a year-month range, split
 * into columns by document type. A90 first reads the company header row into TFirma. It then runs
 * the main query on query slot 0, using the fields arok, amc, brok and bmc as the range bounds.
 * The result is left in slot 0 and is not read here.
 */
namespace QualaTro.Report.M1.MgStrefa
{
	using Microsoft.CSharp.RuntimeBinder;
	using QualaTro.Algor;

	public partial class MGSTREFAAB : ReportBase
	{
		/// <summary>
		///   Zestawienie sprzedaży abonamentów (1D, 1T, 1M)
		///   w odpowiednich słupkach wg typu dowodu
		/// </summary>
		public void A90()
		{
			#region sqlTFirma
			#region sql
			const string temp = @"SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma ";
			#endregion sql
			this.SqlSetCommand(temp, 0);
			this.SqlOpenQuery(0, null);
			// The explicit cast to object[] throws if ReadSelect returns any other non-null type,
			// so TFirma is always an array or null.
			this.TFirma = (object[])this.ReadSelect(0);
			#endregion sqlTFirma

			// Document types become column letters: WZ to A, RU to B, WZ2 to C, WZ3 to D, any
			// other to E. Index prefixes 1D, 1T and 1M become A, B and C. WZ1 is excluded, as is
			// any type not starting with W or RU. For WZ2, WZ3 and RU, the price and month count
			// are shown as zero, so an exact 1M item on WZ2 gets the name suffix '0 M-C'. Rows are
			// summed per group, and zero-quantity totals are dropped. Three empty-typdo zero rows
			// are added so each subscription group appears even without sales.
			this.s1 = @"
            SELECT
            		typdo,
            		typin,
            		indek,
            		nazwa,
            		il_mc,
            		ilosc,
            		cena1,
            		wart1,
            		wart2,
            		kw_dod,
            		typdo||typin
            FROM(
            SELECT
            		typdo,
            		typin,
            		indek,
            		nazwa,
            		il_mc,
            		sum(ilosc) as ilosc,
            		cena1,
            		sum(wart1) as wart1,
            		sum(wart2) as wart2,
            		max(kw_dod) as kw_dod
            FROM (
               SELECT
                      case
                          when  dmg.typdo='WZ'  then 'A'
                          when  dmg.typdo='RU'  then 'B'
                          when  dmg.typdo='WZ2' then 'C'
                          when  dmg.typdo='WZ3' then 'D'
                          else 'E'
                      end as typdo,
                      case
                          when substring(sln.indek,1,2)='1D' then 'A'
                          when substring(sln.indek,1,2)='1T' then 'B'
                          when substring(sln.indek,1,2)='1M' then 'C'
                      end as typin,
                      sln.indek,
                      case when trim(sln.indek)='1M' then sln.nazwa || '   '||coalesce(case when (substr(dmg.typdo,1,3)='WZ2' or substr(dmg.typdo,1,3)='WZ3' or substr(dmg.typdo,1,3)='RU') then 0 else coalesce(poz.il_mc,0) end,0)::text||' M-C' else sln.nazwa end as nazwa,
                      poz.ilosc,
                      case when (substr(dmg.typdo,1,3)='WZ2' or substr(dmg.typdo,1,3)='WZ3' or substr(dmg.typdo,1,3)='RU') then 0.00 else poz.cena1 end as cena1,
                      poz.cena2,
                      case when trim(sln.indek)='1M' then case when (substr(dmg.typdo,1,3)='WZ2' or substr(dmg.typdo,1,3)='WZ3' or substr(dmg.typdo,1,3)='RU') then 0 else coalesce(poz.il_mc,0) end else 0 end as il_mc,
                      case when trim(sln.indek)='1M' and il_mc=1 and dmg.typdo='WZ' and (2007,3) between (:a_rok,:a_mc) and (:b_rok,:b_mc) then 600.00 else 0 end as kw_dod,
            	    	round(ilosc*cena1,2) as wart1,
            		round(ilosc*cena2,2) as wart2
               FROM mg_velsavik_pozycje poz
               JOIN mg_slin sln ON sln.id = poz.id_mg_slin
               JOIN mg_velsavik velsavik ON velsavik.id = poz.id_mg_velsavik
               JOIN mg_dowody dmg ON dmg.id = velsavik.id_mg_dowody
               JOIN mg_magazyny mag ON mag.id = velsavik.id_mg_magazyny
               LEFT JOIN mg_jmiar jm1 ON jm1.id = poz.id_mg_jmiar
            		WHERE (velsavik.rok_kal,velsavik.mc_kal) between (:a_rok,:a_mc) AND (:b_rok,:b_mc)
                     AND (substr(dmg.typdo,1,1)='W' or substr(dmg.typdo,1,2)='RU') and substr(dmg.typdo,1,3)<>'WZ1'
                     AND indek ~ '^(1M|1D|1T)'
                ) x
            GROUP BY typdo,typin,indek,il_mc,cena1,nazwa
            ORDER BY typdo,typin,indek,il_mc
            ) as eee
            where ilosc <> 0.0
            union
            SELECT
            		'','B','1T','Abonament tygodniowy',0,0,0,0,0,0,''||'B'
            union
            SELECT
            		'','A','1D','Abonament jedniodniowy',0,0,0,0,0,0,''||'A'
            union
            SELECT
            		'','C','1M','Abonament miesięczny',0,0,0,0,0,0,''||'C'
            ORDER BY typin,indek,typdo,il_mc
            	";

			this.SqlSetCommand(this.s1);
			// The bounds are compared as (year, month) tuples, so a range from 2023-11 to 2024-02
			// includes 2024-01 even though its month is below 11.
			this.SqlAddParameter( "a_rok", this.arok);
			this.SqlAddParameter( "a_mc", this.amc);
			this.SqlAddParameter( "b_rok", this.brok);
			this.SqlAddParameter( "b_mc", this.bmc);

			// Slot 0 is reused here after TFirma has already been read from it.
			this.SqlOpenQuery(0, null);
		}
	}
}
