/*
 * Loads the company data and then opens the employee and contract query for this report. Two
 * single-row reads fill TFirma from iksys.v_firma1 and TFirmaN from iksys.v_firma_naglowek. The
 * SQL text in s1 then gets a sort expression chosen by sort and an optional extra filter from
 * WarSelekt. Callers must set sort, WarSelekt, datap and numer before calling A90.
 */
using static System.Math;
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrZaswiadczenia
{
    public partial class ZASWPRAC2:ReportBase
    {
        public void A90() {
SqlSetCommand(@"SELECT nazwa1,nazwa2,nazwa3,miejsce,adres,numer,naznip,miejsc,regon FROM iksys.v_firma1 ");
SqlOpenQuery(0);
TFirma=(object[])ReadSelect();
// Indexes 1 and 2 are nazwa2 and nazwa3, so null second and third name lines become empty strings.
TFirma[1]=Coalesce(TFirma[1],"");
TFirma[2]=Coalesce(TFirma[2],"");
SqlSetCommand(@"SELECT nazwa1,nazwa2,nazwa3,miejsce,adres,numer,naznip,miejsc,regon FROM iksys.v_firma_naglowek ");
SqlOpenQuery(0);
TFirmaN=(object[])ReadSelect();
TFirmaN[1]=Coalesce(TFirmaN[1],"");
TFirmaN[2]=Coalesce(TFirmaN[2],"");
// Each max(ARRAY[...]) compares arrays element by element, starting with a date as text, so it
// keeps one row per person or contract. The postcode has its dash removed and put back after two
// characters, so "00950" becomes "00-950". The end date falls back to the contract's d_do, then to
// 'nadal'. The word sortuj is a placeholder for the sort column.
s1=@"
            	SELECT
            		  per.nr_prac,
            	       per.nazwisko,
            		  per.imie||' '||coalesce(imie2,''),
            		  to_char(d_urodzenia,'dd.mm.yyyy'::text),
            		  nip,
            		  coalesce(imieo,''),
            		  coalesce(imiem,''),
            	       adres[2]||'  '||adres[3]||', '||case when upper(adres[3])=upper(adres[4]) then '' else adres[4]||
            	       (case when trim(adres[5])='' then '' else ',' end)
            	       end||' '||adres[5]||' '||adres[6]||case when trim(coalesce(adres[7],''))='' then '' else '/'||coalesce(adres[7],'') end,
            		to_char(d_start,'dd.mm.yyyy'::text),
            		coalesce((to_char(d_end,'dd.mm.yyyy'::text)),(to_char(umowa[2]::date,'dd.mm.yyyy'::text)),'nadal'),
            		umowa[3],
            		st.nazwa,
            		poz.opis,
            		umowa[3],
            		(select kadry.sygnatura((SELECT sygnat FROM ka_sygnat WHERE grupa='ZASWPRAC2')::varchar,(per.nr_prac)::varchar, coalesce(:numer,'') ,(SELECT EXTRACT(YEAR FROM :datap::date))::int2)),
            		sortuj,
            		dokument[3]
            	FROM ka_umowy um
            	JOIN ka_perso per ON per.id=um.id_ka_perso
            	LEFT JOIN (SELECT id_ka_perso, max(ARRAY[d_od::text,substring(replace(kod_pocztowy,'-','') for 2)||'-'||substring(replace(kod_pocztowy,'-','') from 3),coalesce(poczta,''),
            				coalesce(miejscowosc,''),coalesce(ulica,''),coalesce(nr_domu,''),coalesce(nr_lokalu,'')]) AS adres
            			   	FROM ka_adresy
            				WHERE coalesce(rodzaj,'2')='2'
            				GROUP BY id_ka_perso
            		  		   ) ad ON ad.id_ka_perso = per.id
            	LEFT JOIN (SELECT id_ka_umowy, max(ARRAY[d_angazu::text,etatc,id_ka_stanowiska::text]) AS angaz
            			   	FROM ka_angaze
            				GROUP BY id_ka_umowy
            		  		   ) ang ON ang.id_ka_umowy = um.id
            	LEFT JOIN (SELECT id_ka_umowy, max(ARRAY[d_od::text,d_do::text,formz]) AS umowa
            			   	FROM ka_umowa
            				GROUP BY id_ka_umowy
            		  		   ) umm ON umm.id_ka_umowy = um.id
            	LEFT JOIN ka_stanowiska st on st.id = angaz[3]::int8
            	LEFT JOIN (SELECT id_ka_perso, max(ARRAY[d_wydania::text,coalesce(rodzaj,''),coalesce(numer,'')
            				]) as dokument
            			   	FROM ka_dokumenty
            				GROUP BY id_ka_perso
            		  		   ) dok ON dok.id_ka_perso = per.id
            	LEFT JOIN ka_slownik_poz poz ON poz.kods = angaz[2] AND
                 	 poz.id_ka_slownik = (select id from ka_slownik sl where sl.kods = 'WYM-ETATU')
            	where per.prac is not null
            	ORDER BY sort
            		";
// Only "E" sorts by nr_prac. Any other value, empty included, sorts by padded surname and first
// name. Appending um.id keeps rows with equal names in a fixed order.
if (IsEmpty(sort))
s1=Replace(s1,"sortuj","rpad(nazwisko,60)||lpad(imie,60)||lpad(um.id::text,10) as sort");
else
if (sort=="E")
s1=Replace(s1,"sortuj","rpad(nr_prac,120)||lpad(um.id::text,10) as sort");
else
if (sort=="N")
s1=Replace(s1,"sortuj","rpad(nazwisko,60)||lpad(imie,60)||lpad(um.id::text,10) as sort");
else
s1=Replace(s1,"sortuj","rpad(nazwisko,60)||lpad(imie,60)||lpad(um.id::text,10) as sort");
// The caller's condition is joined with AND ahead of the per.prac filter, so it can only narrow
// the rows.
if (WarSelekt!="")
s1=Replace(s1,"where","where "+WarSelekt+" AND ");
SqlSetCommand(s1);
// These values feed the sygnatura call. A null numer turns into '' there, and only the year of
// datap is used.
SqlAddParameter("datap",datap);
SqlAddParameterT<string>("numer",numer);
SqlOpenQuery(0);
        }
    }
}
