/*
 * Builds and runs the SQL for this report: one row per employee contract, with a formatted postal
 * address, the contract date, the latest court name and address, and a signature number for the
 * year of the datap parameter. A90 fills placeholder tokens in the query text with the chosen sort
 * order, the contract-status filter and any extra selection condition, then binds datap and opens
 * the query.
 */
using System.Linq;
using System.Windows.Forms;
using QualaTro.Algor;
using QualaTro.Report;

namespace QualaTro.Report.H1.HrWypowiedzenia
{
    public partial class ROZUMZAST : ReportBase
    {
        #region Sql source

        public void A90()
        {
            // Each max(ARRAY[d_od::text, ...]) keeps the row whose d_od text sorts highest, so its
            // later elements all come from that row. adres[2] rebuilds the postal code as two
            // digits, a dash and the rest, so 00950 becomes 00-950.
            s1 = @"
            		SELECT
            			  per.nr_prac,
            		      per.nazwisko,
            			  per.imie,
            		      coalesce(adres[2],'')||'  '||coalesce(adres[3],''),
            			  case when upper(adres[3])=upper(adres[4]) then '' else adres[4]||(case when trim(adres[5])='' then '' else ',' end)
            		       end||' '||coalesce(adres[5],'')||' '||adres[6]||case when trim(coalesce(adres[7],''))='' then '' else '/'||coalesce(adres[7],'') end,
            			  umowa[2],
            			  (Select nazwa_sadp from ka_skl_kadrowe skl order by d_od desc limit 1),
            			  (Select coalesce(adres_sadp,'') from ka_skl_kadrowe skl order by d_od desc limit 1),
              			  (select kadry.sygnatura((SELECT sygnat FROM ka_sygnat WHERE grupa='ROZUMZAST')::varchar,(nr_prac)::varchar,(SELECT EXTRACT(YEAR FROM :datap::date))::int2)),
            			  sortuj
            		FROM ka_umowy um
            		JOIN ka_perso per ON per.id=um.id_ka_perso
            		LEFT JOIN ( SELECT id_ka_perso, max(ARRAY[d_od::text,substring(replace(kod_pocztowy,'-','') for 2)||'-'||substring(replace(kod_pocztowy,'-','') from 3),poczta,miejscowosc,ulica,nr_domu,nr_lokalu]) as adres
            			   	    FROM ka_adresy
            				    WHERE coalesce(rodzaj,'2')='2'
            				    GROUP BY id_ka_perso ) ad ON ad.id_ka_perso = per.id
            		LEFT JOIN ( SELECT id_ka_umowy, max(ARRAY[d_od::text,to_char(d_umowy,'dd.mm.yyyy'::text)]) as umowa
            			   	    FROM ka_umowa
            				    WHERE rodzaj_um='P'
            				    GROUP BY id_ka_umowy ) umm ON umm.id_ka_umowy = um.id
            		where per.prac is not null and 1=1
            		ORDER BY sort
            		"
            ;
            // In every branch, the contract id is left-padded to 10 characters so it sorts
            // numerically: id 7 becomes nine spaces plus 7 and comes before 42. Sort value E
            // orders by nr_prac; every other value orders by surname and first name.
            if (IsEmpty(sort)) s1 = Replace(s1, "sortuj", "rpad(nazwisko,60)||lpad(imie,60)||lpad(um.id::text,10) as sort");
            else if (sort == "E") s1 = Replace(s1, "sortuj", "rpad(nr_prac,120)||lpad(um.id::text,10) as sort");
            else if (sort == "N") s1 = Replace(s1, "sortuj", "rpad(nazwisko,60)||lpad(imie,60)||lpad(um.id::text,10) as sort");
            else s1 = Replace(s1, "sortuj", "rpad(nazwisko,60)||lpad(imie,60)||lpad(um.id::text,10) as sort");

            // The 1=1 token becomes the status filter: open contracts (d_end null) when aktywne is
            // set, otherwise ended ones.
            if (aktywne) s1 = Replace(s1, "1=1", " um.d_end is null");
            else if (!aktywne) s1 = Replace(s1, "1=1", " um.d_end is not null");
            // The extra condition is placed straight after where and joined to the rest with AND.
            if (this.WarSelekt != "") s1 = Replace(s1, "where", "where " + this.WarSelekt + " AND ");
            SqlSetCommand(s1);
            SqlAddParameter("datap", datap);
            SqlOpenQuery(0, null);
        }

        #endregion
    }
}
