/*
 * Lists employees with family members whose relation code is '11' or '21' and whose age in years
 * at :_datad falls between :_lod and :_ldo. Method A90 builds one SQL text, fills the sortuj
 * placeholder with a sort key, prepends optional filters after WHERE, then binds the four
 * parameters and opens the query.
 */
using QualaTro.Algor;
using System;

namespace QualaTro.Report.H1.HrStatystyki
{
	public partial class STANZATRUDNDZIECI : ReportBase
	{
		public void A90()
		{
			// The age column joins years, months and days, the last two padded to two digits, so 7
			// years, 3 months and 5 days gives "7-03-05". WHERE true lets filters be inserted
			// before it with a trailing AND.
			s1 = @"
            	SELECT
                  	 x.nr_prac,
            		 x.nazwisko,
            	      x.imie,
            		 r.nazwisko,
                       r.imie,
            		 r.d_urodz,
            		 r.pesel,
                       kadry.wylicz_lata(0::smallint, :_datad::date, r.d_urodz)::text||'-'||lpad(kadry.wylicz_mc(0::smallint, :_datad::date, r.d_urodz)::text,2,'0')||'-'||lpad(kadry.wylicz_dni(0::smallint, :_datad::date, r.d_urodz)::text,2,'0') as wiek,
                  	 sortuj,
            		 coalesce(mp.oddzial,'')||' '||coalesce(punkt,'')||' '||coalesce(miejsce,''),
            		 grupa,
            		 sub8
            	FROM kadry.statystyki(:_data::text)
                      	   x(id bigint,etatc text,etatn numeric, plec text,kategoria text,zawieszony text,
            				d_start date,um_end date,nazwisko text,imie text,nr_prac text,prac text,
            				d_end date,dzial text,grupa_st text,kod_ubezp text,stanowisko text,id_umowy bigint, prdz2 text,
            				grupa character varying(20) ,sub8 character varying(30))
            	LEFT JOIN ka_miejsce_prac mp on mp.prdz2 = x.prdz2
            	JOIN ka_rodzina r on r.id_ka_perso = x.id and (r.st_pokr='11' or r.st_pokr='21')
            	WHERE true and kadry.wylicz_lata(0::smallint, :_datad::date, r.d_urodz) between :_lod::smallint and :_ldo::smallint
            	ORDER BY sortuj
            	";
			// Replace swaps both occurrences of sortuj, the select column and ORDER BY. Empty, "N"
			// and unmatched values all sort by employee name.
			if (IsEmpty(sort))
			{
				s1 = s1.Replace("sortuj",
					"rpad(x.nazwisko,60)||rpad(x.imie,60)||rpad(x.nr_prac::text,6)||rpad(r.imie,60)||rpad(r.nazwisko,60)");
			}
			else if (sort=="E")
			{
				// Each part is padded with rpad to a fixed width, so comparing the joined string
				// orders by each part in turn.
				s1 = s1.Replace("sortuj",
					"rpad(x.nr_prac::text,15)||rpad(x.nazwisko,60)||rpad(x.imie,60)||rpad(r.imie,60)||rpad(r.nazwisko,60)");
			}
			else if (sort=="N")
			{
				s1 = s1.Replace("sortuj",
					"rpad(x.nazwisko,60)||rpad(x.imie,60)||rpad(x.nr_prac::text,6)||rpad(r.imie,60)||rpad(r.nazwisko,60)");
			}
			else if (sort=="D")
			{
				s1 = s1.Replace("sortuj",
					"rpad(coalesce(x.dzial,''),15)||rpad(x.nazwisko,60)||rpad(x.imie,60)||rpad(r.imie,60)||rpad(r.nazwisko,60)");
			}
			else if (sort=="M")
			{
				s1 = s1.Replace("sortuj",
					"rpad(coalesce(x.prdz2,''),15)||rpad(x.nazwisko,60)||rpad(x.imie,60)||rpad(r.imie,60)||rpad(r.nazwisko,60)");
			}
			else
			{
				s1 = s1.Replace("sortuj",
					"rpad(x.nazwisko,60)||rpad(x.imie,60)||rpad(x.nr_prac,6)||rpad(r.imie,60)||rpad(r.nazwisko,60)");
			}
			
			if (zawieszony)
			{
				s1 = s1.Replace("WHERE","WHERE x.zawieszony<>'Z' AND ");
			}
			
			
			// Runs after the suspension filter, so WarSelekt ends up first after WHERE.
			if (WarSelekt != "") s1 = s1.Replace("WHERE","WHERE " + WarSelekt + " AND ");
			
			
			// Parameters are bound after the SQL text is set and before the query opens.
			SqlSetCommand(s1); 
			SqlAddParameter("_data",datastan);
			SqlAddParameter("_datad",datastand);
			SqlAddParameter("_lod",lata_od);
			SqlAddParameter("_ldo",lata_do);
			SqlOpenQuery(); 
		}
	}	
}
