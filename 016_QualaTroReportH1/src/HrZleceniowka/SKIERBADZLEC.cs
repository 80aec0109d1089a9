/*
 * Reads the company header row into TFirma, then builds the main query for people whose zlec field
 * is set. The query text in s1 starts as a template, and placeholder tokens in it are replaced for
 * the sort key, the activity filter and the user selection. The parameters are then bound and the
 * query is opened on index 0.
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrZleceniowka
{
    public partial class SKIERBADZLEC : ReportBase
    {        
        public void A90()
        {
            //Dane naglowka raportu
            SqlSetCommand(" SELECT nazwa1, miejscowosc FROM iksys.v_firma1 ");
            SqlOpenQuery(0);
            TFirma = (object[])ReadSelect();

            // For each person, the subquery keeps the address array with the highest value. Its
            // first element is d_od as text, so this is the latest address whose kind is '2' or
            // null. A postcode of "12345" becomes "12-345". The town is left out when it equals
            // the post office.
            s1 = @"SELECT
            		per.nr_zlec,
            		per.nazwisko,
            		per.imie,
            		to_char(d_urodzenia,'dd.mm.yyyy'::text),
            		adres[2]||'  '||adres[3]||', '||case when adres[3]=adres[4] then '' else adres[4]||
            		(case when trim(adres[5])='' then '' else ',' end)
            		end||' '||adres[5]||' '||adres[6]||case when trim(coalesce(adres[7],''))='' then '' else '/'||coalesce(adres[7],'') end,
            		per.pesel,
            		(select kadry.sygnatura((SELECT sygnat FROM ka_sygnat WHERE grupa='SKIERBAD')::varchar,(per.nr_zlec)::varchar, :numer, (SELECT EXTRACT(YEAR FROM :datap::date))::int2)),
            		sortuj,
            		'',
            		'Z' as zlepr
            	FROM ka_perso per
            	LEFT JOIN (SELECT id_ka_perso, max(ARRAY[d_od::text,substring(replace(kod_pocztowy,'-','') for 2)||'-'||substring(replace(kod_pocztowy,'-','') from 3),poczta,miejscowosc,coalesce(ulica,''),nr_domu,coalesce(nr_lokalu,'')]) as adres
            		   	FROM ka_adresy
            				WHERE coalesce(rodzaj,'2')='2'
            				GROUP BY id_ka_perso
            		  		   ) ad ON ad.id_ka_perso = per.id
            	where per.zlec is not null and 1=1 and 3=3
            	ORDER BY sort";

            // The sortuj token becomes the sort column. "E" sorts by nr_zlec, and any other value,
            // empty included, sorts by surname and first name. per.id padded to 10 characters
            // breaks ties.
            if (IsEmpty(sort))
            {
                s1 = s1.Replace("sortuj", "rpad(nazwisko,60)||rpad(imie,60)||lpad(per.id::text,10) as sort");
            }
            else
            {
                if (sort == "E")
                    {
                    s1 = s1.Replace("sortuj", "rpad(nr_zlec,120)||lpad(per.id::text,10) as sort");
                }
                else
                {
                    if (sort == "N")
                        {
                        s1 = s1.Replace("sortuj", "rpad(nazwisko,60)||rpad(imie,60)||lpad(per.id::text,10) as sort");
                    }
                    else
                        s1 = s1.Replace("sortuj", "rpad(nazwisko,60)||rpad(imie,60)||lpad(per.id::text,10) as sort");
                }
            }


            // 3=3 is an always-true placeholder that becomes the activity filter only when aktyw
            // is set.
            if (!IsEmpty(aktyw))
                {
                s1 = s1.Replace("3=3", " zlec = :aktyw");
            }

            WarSelekt1 = SubWarSelekt(WarSelekt, "nr_zlec,per.nazwisko,per.prac,mp.prdz2");

            if (WarSelekt1 != "")
            {
                // This matches only the lower-case outer where, because the subquery uses
                // upper-case WHERE.
                s1=s1.Replace("where", "where " + WarSelekt + " AND ");
            }

            SqlSetCommand(s1);
            SqlAddParameter("datap", datap);
            SqlAddParameterT<string>("numer", numer);
            // aktyw is bound only when its placeholder was replaced, which keeps the query text
            // and the parameters in step.
            if (!IsEmpty(aktyw))
            {
                SqlAddParameter("aktyw", aktyw);
            }
            SqlOpenQuery(0);
          
            
        }
        
    }
}
