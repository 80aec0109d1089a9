/*
 * Opens the employee list for the place-of-work change agreement letter. A90 first reads one row
 * of company data into TFirma, then builds the contract query as text. A sort expression replaces
 * the sortuj marker, the zwolnieni flag and WarSelekt may add conditions, and datap is bound last.
 * The query is left open, so its rows are read by the code that calls A90.
 */
using QualaTro.Algor;
using System.Linq;

namespace QualaTro.Report.H1.HrPisma
{
    public partial class POROZZM : ReportBase
    {
        public void A90()
        {
            SqlSetCommand("SELECT nazwa1,nazwa2,nazwa3,miejsce,adres,numer,naznip,www_ik,mmrr_obl,miejsdata,godzmin,regon,miejscowosc FROM iksys.v_firma1 ");
            SqlOpenQuery();
            TFirma = (object[])ReadSelect();
            // TFirma holds that first row. Elements 1 and 2 are the second and third name lines,
            // set to empty when null.
            TFirma[1] = Coalesce(TFirma[1], "");
            TFirma[2] = Coalesce(TFirma[2], "");
            // For each person, the address subquery keeps the array with the greatest d_od text
            // among addresses of kind '2' or no kind. It also rewrites the postcode as two digits,
            // a dash, then the rest.
            s1 = @"
                 SELECT
            			um.id,
            	        per.nr_prac,
            			per.nazwisko,
            			per.imie,
            		    adres[2]||'  '||adres[3] as adres,
            			case when upper(adres[3])=upper(adres[4]) then '' else adres[4]||(case when trim(coalesce(adres[5],''))='' then '' else ',' end)
            		     end||' '||coalesce(adres[5],'')||' '||adres[6]||case when trim(coalesce(adres[7],''))='' then '' else '/'||coalesce(adres[7],'') end,
            			(select kadry.sygnatura((SELECT sygnat FROM ka_sygnat WHERE grupa='POROZZM')::varchar,(per.nr_prac)::varchar,(SELECT EXTRACT(YEAR FROM :datap::date))::int2)),
                        (SELECT DISTINCT coalesce(reprez1,'') FROM ka_skl_kadrowe) as reprez,
            			sortuj
                 FROM ka_umowy um
            	 JOIN ka_perso per ON per.id = um.id_ka_perso
            	 LEFT JOIN (SELECT id_ka_perso, max(ARRAY[d_od::text,substring(replace(kod_pocztowy,'-','') for 2)||'-'||substring(replace(kod_pocztowy,'-','') from 3),poczta,miejscowosc,ulica,nr_domu,nr_lokalu]) as adres
            		   	 FROM ka_adresy
            			 WHERE coalesce(rodzaj,'2')='2'
            			 GROUP BY id_ka_perso ) ad ON ad.id_ka_perso = per.id
            	 where per.prac is not null and 1=1
            	 ORDER BY sort
                 ";
            
            if (IsEmpty(sort))
            {
                // Padding aligns the key parts: rpad to 60 keeps a short surname from mixing with
                // the first name, and lpad to 10 makes contract id 7 sort before 12.
                s1 = Replace(s1, "sortuj", "rpad(nazwisko,60)||lpad(imie,60)||lpad(um.id::text,10) as sort");
            }
            else
            {
                // Any value other than E, N included, gives the surname order.
                if (sort == "E")
                {
                    s1 = Replace(s1, "sortuj", "rpad(nr_prac::text,120)||lpad(um.id::text,10) as sort");
                }
                else if (sort == "N")
                {
                    s1 = Replace(s1, "sortuj", "rpad(nazwisko,60)||lpad(imie,60)||lpad(um.id::text,10) as sort");
                }
                else
                {
                    s1 = Replace(s1, "sortuj", "rpad(nazwisko,60)||lpad(imie,60)||lpad(um.id::text,10) as sort");
                }
            }

            // When zwolnieni is set, only contracts with no end date remain.
            if (zwolnieni)
            {
                s1 = Replace(s1, "1=1", " um.d_end is null");
            }
            if (WarSelekt !="")
            {
                // The user's selection is put in front of the existing conditions and joined to
                // them with AND.
                s1 = Replace(s1, "where", "where " + WarSelekt + " AND ");
            }
            
            SqlSetCommand(s1);
            // datap is bound once the text is final. Its year feeds the signature built for each
            // employee.
            SqlAddParameter("datap", datap);

            SqlOpenQuery();
        }
    }
}
