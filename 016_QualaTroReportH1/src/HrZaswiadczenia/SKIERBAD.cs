/*
 * Builds and runs the query behind a report on employees, following a query for company name and
 * town. The employee SQL holds the marker sortuj and the always-true conditions 2=2, 3=3 and 4=4,
 * and the code swaps each one for a sort key or a filter before binding parameters. The selection
 * filter is split into a part for the main query and a part for the examination subquery.
 */
using System;
using System.Windows.Forms;
using QualaTro.Algor;
using static Microsoft.VisualBasic.Strings;
using static Microsoft.VisualBasic.Conversion;
 

namespace QualaTro.Report.H1.HrZaswiadczenia
{
public partial class SKIERBAD: ReportBase
 {
  

 public void A90()
  {
             SqlSetCommand
            (" SELECT nazwa1, miejscowosc FROM iksys.v_firma1 ");
             SqlOpenQuery(0);
             // The result is cast to object[] and kept in TFirma.
             TFirma =(object[]) ReadSelect(0);
  		

  		
    	// Each max(ARRAY[...]) keeps one array per group, chosen by its first element, so the row
    	// with the greatest d_od or d_angazu text wins. The postal code is rebuilt with a dash:
    	// '12345' becomes '12-345'. The town is left out when it matches the post office name,
    	// ignoring case.
    	s1 = @"
            	SELECT
            		per.nr_prac,
            		per.nazwisko,
            		per.imie,
            		to_char(d_urodzenia,'dd.mm.yyyy'::text),
            		adres[2]||'  '||adres[3]||', '||case when upper(adres[3])=upper(adres[4]) then '' else adres[4]||
            		(case when trim(adres[5])='' then '' else ',' end)
            		end||' '||adres[5]||' '||adres[6]||case when trim(coalesce(adres[7],''))='' then '' else '/'||coalesce(adres[7],'') end,
            		st.nazwa,
            		(select kadry.sygnatura((SELECT sygnat FROM ka_sygnat WHERE grupa='SKIERBAD')::varchar,(per.nr_prac)::varchar, :numer, (SELECT EXTRACT(YEAR FROM :datap::date))::int2)),
            		sortuj,
            		to_char(badania[1]::date,'dd.mm.yyyy'::text),
            		per.pesel
            	FROM ka_umowy um
            	JOIN ka_perso per ON per.id=um.id_ka_perso
            	LEFT JOIN (SELECT id_ka_perso, max(ARRAY[d_od::text,substring(replace(kod_pocztowy,'-','') for 2)||'-'||substring(replace(kod_pocztowy,'-','') from 3),poczta,miejscowosc,coalesce(ulica,''),nr_domu,coalesce(nr_lokalu,'')]) as adres
            			   	FROM ka_adresy
            				WHERE coalesce(rodzaj,'2')='2'
            				GROUP BY id_ka_perso
            		  		   ) ad ON ad.id_ka_perso = per.id
            	LEFT JOIN (SELECT id_ka_umowy, max(ARRAY[d_angazu::text,etatc,id_ka_stanowiska::text]) as angaz
            			   	FROM ka_angaze
            				GROUP BY id_ka_umowy
            		  		   ) ang ON ang.id_ka_umowy = um.id
            	LEFT JOIN (SELECT id_ka_perso, max(ARRAY[d_nastepnego::text]) as badania
            			   	FROM ka_badania
            				WHERE 2=2
            				GROUP BY id_ka_perso
            		  		   ) bad ON bad.id_ka_perso = per.id
            	LEFT JOIN ka_stanowiska st on st.id = angaz[3]::int8
            	LEFT JOIN ka_miejsce_prac mp on mp.id = um.id_ka_miejsce_prac
            	where per.prac is not null and 1=1 and 3=3 and 4=4
            	ORDER BY sort
            		";

    	
    	// Only "E" sorts by employee number. Every other value, including empty, sorts by surname,
    	// first name and contract id.
    	if (IsEmpty(sort)) s1=s1.Replace("sortuj","rpad(nazwisko,60)||rpad(imie,60)||lpad(um.id::text,10) as sort");
        else if (sort=="E") s1=s1.Replace("sortuj","rpad(nr_prac,120)||lpad(um.id::text,10) as sort");
        else if (sort=="N") s1=s1.Replace("sortuj","rpad(nazwisko,60)||rpad(imie,60)||lpad(um.id::text,10) as sort");
        else s1=s1.Replace("sortuj","rpad(nazwisko,60)||rpad(imie,60)||lpad(um.id::text,10) as sort");
		
		// Quotes are doubled because the value is pasted into the SQL text.
		if (!IsEmpty(aktyw)) s1=s1.Replace("3=3"," prac = '"+Convert.ToString(aktyw).Replace("'","''")+"'");
		
		// True when d_end is set, then compared as text with the given value.
		if (!IsEmpty(zwolnieni)) s1=s1.Replace("4=4"," case when d_end is null then false else true end = '"+Convert.ToString(zwolnieni).Replace("'","''")+"'");

        WarSelekt1 = SubWarSelekt(WarSelekt,"nr_prac,per.nazwisko,per.prac,st.id,mp.prdz2");
        WarSelekt2 = SubWarSelekt(WarSelekt,"rodzaj"); 

        // Only the main query uses lowercase "where", so the subqueries are left alone.
        if (WarSelekt1!="") s1=s1.Replace("where", "where "+WarSelekt1 +" AND ");
        // The "rodzaj" part of the filter goes into the examination subquery.
        if (WarSelekt2!="") s1=s1.Replace("2=2", WarSelekt2+" AND 2=2  ");

        
    	SqlSetCommand(s1);     	 
    	SqlAddParameter("cel",cel);   
    	SqlAddParameter("datap",datap);
    	// :numer and :datap feed the signature call. :datap supplies its year.
    	SqlAddParameterT<string>("numer",numer);     	 	
    	SqlOpenQuery(0);
 
  }
 }
}
