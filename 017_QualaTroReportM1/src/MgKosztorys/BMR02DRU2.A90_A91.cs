/*
 * Builds and opens the SQL query for a cost-estimate quantity and warehouse-shortage report (A90),
 * then prints that report's header and column headings (A91). A90 builds a select in s1, a filter
 * in s2 and an ordering in s3, joins them into h1 and opens the query, based on the fields sort,
 * rodzaj and WarSelekt. A91 sets report flags, runs NAGLOWEK1, then prints lines p31, p01 and p02.
 */
using System;
using System.Linq;
using QualaTro.Algor;


namespace QualaTro.Report.M1.MgKosztorys
{
    /// <summary>
    /// Zestawienia ilościowe kosztorysu i braki magazynowe
    /// </summary>
    public partial class BMR02DRU2 : ReportBase
    {

        /// <summary>
        /// Zestawienia ilościowe kosztorysu i braki magazynowe
        /// </summary>
        public void A90()
        {
            // Each estimate position gets stan_magazynu, the positive stock of its item in its
            // warehouse (any warehouse when none is set), and zapotrzebowanie_inne, the unfinished
            // quantity of other positions dated on or before it, skipping estimates with status 2.
            // braki is 0 once fulfilled, else negative: ilosc 10, ilosc_stan 2, stock 5, other 1
            // gives 5-1=4>0, so least(-(10-2-5+1),0) = -4. The two nested derived tables let the
            // outer WHERE and ORDER BY use braki and srt by name.
            s1 =
@"
            	select *,_srt
            	from (
            	select    konto,opis,
            		     klporz,symbol,kierownik,
            			plporz,indek_obcy,indek,nazwa,
            			data,
            			coalesce(ilosc,0) as zapotrzebowanie,
            			coalesce(ilosc_stan,0) as realizacja,
            			coalesce(stan_magazynu,0),
            			coalesce(zapotrzebowanie_inne,0),
            			case when ilosc<=coalesce(ilosc_stan,0) then 0
            				when stan_magazynu-zapotrzebowanie_inne <=0 then -1*(ilosc-coalesce(ilosc_stan,0))
            				when stan_magazynu-zapotrzebowanie_inne >0 then
            				least(-1*(ilosc-ilosc_stan-stan_magazynu+zapotrzebowanie_inne),0)
            			end  as braki,
            			id_mg_kosztorys,
            			coalesce(status_realizacji,0) as status_realizacji,
            			id_mg_slin,
            			coalesce(ilosc,0)-coalesce(ilosc_stan,0) as dowykonania
            	from (
            	select
            		z.kon_zlece||z.nr_zlece as konto,z.opis,
            		k.lporz as klporz,k.symbol,k.kierownik,
            		p.lporz as plporz,p.indek_obcy,s.indek,s.nazwa,
            		p.data,
            		ilosc ,
            		coalesce(ilosc_stan,0) as  ilosc_stan,
            		(SELECT
            		coalesce(sum(stan),0)
            		  FROM v_kpr
            		  WHERE v_kpr.id_mg_slin = p.id_mg_slin and
            			(v_kpr.id_mg_magazyny=p.id_mg_magazyny or p.id_mg_magazyny is null) AND v_kpr.stan > 0
            		) as stan_magazynu,
            		(SELECT coalesce(sum(ilosc),0)
            			FROM mg_kosztorys_poz p1
            			left join mg_kosztorys k on k.id=p1.id_mg_kosztorys
            			WHERE p1.id_mg_slin = p.id_mg_slin
            			      and (p1.id_mg_magazyny=p.id_mg_magazyny or p.id_mg_magazyny is null)
            			      and coalesce(k.status_realizacji,0)<>2
            			      and p1.data<=p.data
            			      and  p1.id<>p.id
            			      and p1.data is not null
            			      and p1.ilosc> coalesce(p1.ilosc_stan,0)
            			) as  zapotrzebowanie_inne,
            	  	 k.id as id_mg_kosztorys,
            		 coalesce(k.status_realizacji,0) as status_realizacji,
            		 p.id_mg_slin
            	from mg_kosztorys_poz p
            	left join mg_kosztorys k on k.id=p.id_mg_kosztorys
            	left join mg_slin s on s.id=p.id_mg_slin
            	left join sl_zlece z on z.id=k.id_sl_zlece
                ) f
                ) g
            	";
            // Starting from "WHERE true" lets each condition be added by replacing "WHERE" with
            // "WHERE cond AND", so the SQL stays valid whether zero, one or both conditions apply.
            s2 = " WHERE true";
            if (sort == true)
            {
                // Padding the index to 20 characters with leading zeros makes "123" become
                // "00000000000000000123", so shorter numeric indexes sort before longer ones in
                // text order.
                s1 = s1.Replace("_srt", "lpad(coalesce(indek,'')::text,20,'0') as srt");
                s3 = " ORDER BY srt,data";
            }
            else {
                // klporz is cast to text and padded the same way, so estimates sort by their
                // number rather than character by character.
                s1 = s1.Replace("_srt", "lpad(coalesce(klporz::text,''),20,'0') as srt");
                s3 = " ORDER BY srt,plporz";
            }
            // rodzaj "2" keeps only positions with a shortage, that is braki below zero.
            if (rodzaj.ToString() == "2")
            {
            s2 = s2.Replace("WHERE", "WHERE braki<0 AND ");
            }
            if (WarSelekt != "")
            {
                // Added after the shortage filter, so WarSelekt ends up first: " WHERE X AND
                // braki<0 AND  true".
                s2 = s2.Replace("WHERE", "WHERE " + WarSelekt + " AND ");
            }
            h1 = s1 + s2 + s3;
            // The command text must be set before SqlOpenQuery runs it.
            SqlSetCommand(h1);
            SqlOpenQuery();

        }
        /// <summary>
        /// Zestawienia ilościowe kosztorysu i braki magazynowe
        /// </summary>
        public void A91()
        {

            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Zestawienia ilościowe kosztorysu";
            raport_selekcja = true;
            raport_nazwa_rm1 = "";
            raport_nazwa_rm2 = "";

            // The standard header runs before the estimate description is printed.
            RunAlgor("NAGLOWEK1");

            DruP("p31", opis_kosztorysu);

            LineMove(1, 2);

            // p01 and p02 print two rows of column headings, each with ten entries in matching
            // positions.
            DruP(
                        "p01",
                        "Lp.   "
                        , "         "
                        , "Indeks "
                        , "\t     "
                        , "Data      "
                        , "Ilość    "
                        , "Ilość    "
                        , "Stan     "
                        , "Ilość   "
                        , "Ilość    "
                        );
            DruP(
                        "p02",
                        "Koszt."
                        , "kosztorys"
                        , "magazyn"
                        , "nazwa"
                        , "realizacji"
                        , "potrzebna"
                        , "zrealizow."
                        , "magazynu"
                        , "zarezer."
                        , "brakująca"
                        );

        }

    }
}
