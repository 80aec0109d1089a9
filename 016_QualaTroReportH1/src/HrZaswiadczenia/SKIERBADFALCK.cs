/*
 * Builds and opens a per-employee query for the report: surname, first name, address, national ID,
 * position, a signature number and the next medical exam date. It first reads the company header
 * place into TFirma. It then edits placeholder tokens in the SQL text (sortuj, 2=2, 3=3, 4=4,
 * where) according to the report options before binding parameters and opening the query.
 */
using System.Windows.Forms;
using QualaTro.Algor;
using System;
using System.Linq;
using System.Data.SqlTypes;
using System.Data.OleDb;

namespace QualaTro.Report.H1.HrZaswiadczenia
{
    public partial class SKIERBADFALCK : ReportBase
    {
        public void A90()
        {
            SqlSetCommand(" SELECT miejsc FROM quadalio.v_firma_naglowek ");
            SqlOpenQuery();
            // TFirma keeps the header row as an object array for later use.
            TFirma = (object[])ReadSelect();
            // Each max(ARRAY[...]) picks, per person or contract, the row whose first element is
            // greatest as text. The postal code is rebuilt with a dash, e.g. '12345' becomes
            // '12-345'. The address drops the locality when it equals the post office town.
            s1 = @"
            	SELECT
            		per.nr_prac,
            		per.nazwisko,
            		per.imie,
            		adres[2]||'  '||adres[3],
            		per.pesel,
            		case when upper(adres[3])=upper(adres[4]) then '' else adres[4]||
            		(case when trim(adres[5])='' then '' else ',' end)
            		end||' '||adres[5]||' '||adres[6]||case when trim(coalesce(adres[7],''))='' then '' else '/'||coalesce(adres[7],'') end,
            		st.nazwa,
            		(select kadry.sygnatura((SELECT sygnat FROM ka_sygnat WHERE grupa='SKIERBAD')::varchar,(per.nr_prac)::varchar, :numer, (SELECT EXTRACT(YEAR FROM :datap::date))::int2)),
            		to_char(badania[1]::date,'dd.mm.yyyy'::text),
            		sortuj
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
            	ORDER BY sort";
            // The contract id is padded onto the sort key so equal names still sort apart. "E"
            // sorts by nr_prac; empty, "N" and any other value sort by name.
            if(IsEmpty(sort)) s1 = Replace(s1,"sortuj","rpad(nazwisko,60)||rpad(imie,60)||lpad(um.id::text,10) as sort");
            else if(sort=="E") s1 = Replace(s1,"sortuj","rpad(nr_prac,120)||lpad(um.id::text,10) as sort");
            else if(sort=="N") s1 = Replace(s1,"sortuj","rpad(nazwisko,60)||rpad(imie,60)||lpad(um.id::text,10) as sort");
            else s1 = Replace(s1,"sortuj","rpad(nazwisko,60)||rpad(imie,60)||lpad(um.id::text,10) as sort");
            // Quotes in aktyw are doubled before it is embedded as a literal.
            if(!IsEmpty(aktyw)) s1 = Replace(s1,"3=3"," prac = '"+Convert.ToString((object)aktyw).Replace("'","''")+"'");
            // Compares whether d_end is set with the given value, as a boolean.
            if(!IsEmpty(zwolnieni)) s1 = Replace(s1,"4=4"," case when d_end is null then false else true end = '"+Convert.ToString((object)zwolnieni).Replace("'","''")+"'" );
            // The person, position and workplace fields go to the main where clause. rodzaj is
            // kept apart because it applies inside the exam subquery.
            WarSelekt1 = SubWarSelekt(WarSelekt, "nr_prac,per.nazwisko,per.prac,st.id,mp.prdz2");
            WarSelekt2 = SubWarSelekt(WarSelekt, "rodzaj");
            if(WarSelekt1!="") s1 = Replace(s1,"where" , "where "+WarSelekt1+" AND ");
            // The 2=2 marker sits inside the ka_badania subquery, so this filter narrows which
            // exams count.
            if(WarSelekt2!="") s1 = Replace(s1,"2=2" , WarSelekt2+ " AND 2=2  ");
            SqlSetCommand(s1);
            SqlAddParameter("cel",cel);
            SqlAddParameter("datap",datap);
            // numer and datap feed the sygnatura call; datap supplies its year.
            SqlAddParameterT<string>("numer",numer);
            SqlOpenQuery();
        }
    }
}
