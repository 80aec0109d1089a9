/*
 * Builds and runs one PostgreSQL query that lists employment contracts with leave rows of kind 'Z'
 * in the calculation year, along with each person's position, working-time wording, workplace, a
 * signature number and contract end date. The sort key and an optional extra filter are spliced
 * into the SQL text before parameters are bound and the query is opened.
 */
namespace QualaTro.Report.H1.HrPisma;

using System.Linq;
using QualaTro.Algor;

public partial class INFOURL : ReportBase
{
  private object zal_g = null;
  private object zal_m = null;
  public void A90()
  {
        // min() over a text ARRAY keeps, per contract, the row whose first element sorts lowest as
        // text; u[2], a[2] and a[3] then read the other elements of that same row.
        s1 = @"
                   SELECT
            	        per.nr_prac,
            			per.nazwisko,
            			per.imie,
            			u[2],
            			poz.opis,
            			st.nazwa,
            			mp.oddzial||' '||case when upper(mp.oddzial)=upper(miejsce) then '' else miejsce end||' '||coalesce(punkt,''),
            			(select kadry.sygnatura((SELECT sygnat FROM ka_sygnat WHERE grupa='POROZURL')::varchar,(per.nr_prac)::varchar,(SELECT EXTRACT(YEAR FROM :datap::date))::int2)),
            			sortuj,
            			umg.id,
            		     to_char(umg.d_end,'DD.mm.YYYY')
                   FROM ka_umowy umg
                   JOIN (select id_ka_umowy, sum(godz_robocz) as godz, sum(min_robocz) as min
            		   from ka_urlopy url
            		   where rok_w = :_rok  and rodzaj = 'Z'
            		   group by id_ka_umowy) ur ON ur.id_ka_umowy = umg.id
                   JOIN ( SELECT id_ka_umowy, min(ARRAY[d_umowy::text,formz::text]) AS u
            		    FROM ka_umowa
            		    GROUP BY id_ka_umowy
            			) uu ON uu.id_ka_umowy = umg.id
                   JOIN ka_miejsce_prac mp ON mp.id=umg.id_ka_miejsce_prac
                   JOIN ka_perso per ON per.id=umg.id_ka_perso
                   JOIN ( SELECT id_ka_umowy, min(ARRAY[d_angazu::text,id_ka_stanowiska::text,etatc]) AS a
            			FROM ka_angaze
            			GROUP BY id_ka_umowy
            			) aa ON aa.id_ka_umowy = umg.id
                   JOIN ka_stanowiska st ON st.id = a[2]::int8
                   JOIN ka_slownik_poz poz ON poz.kods = a[3] AND
                 	 poz.id_ka_slownik = (SELECT id FROM ka_slownik sl WHERE sl.kods = 'WYM-ETATU')
                   WHERE per.prac is not null
            	ORDER BY sort
                 ";

    // The sortuj placeholder becomes a fixed-width key: right-padding the surname to 60 characters
    // keeps each surname's rows together before first names are compared, and the trailing
    // contract id separates a person's several contracts.
    if (IsEmpty(sort))
      s1 = Replace(s1, "sortuj", "rpad(per.nazwisko,60)||lpad(imie,60)||lpad(umg.id::text,10) as sort");
    else
    if (sort == "E")
      s1 = Replace(s1, "sortuj", "rpad(nr_prac::text,120)||lpad(umg.id::text,10) as sort");
    else
    if (sort == "N")
      s1 = Replace(s1, "sortuj", "rpad(nazwisko,60)||lpad(imie,60)||lpad(umg.id::text,10) as sort");
    else
      s1 = Replace(s1, "sortuj", "rpad(nazwisko,60)||lpad(imie,60)||lpad(umg.id::text,10) as sort");
    // When set, the extra filter is inserted after WHERE and joined to the existing condition with
    // AND.
    if (WarSelekt != "")
      s1 = Replace(s1, "WHERE", "WHERE " + WarSelekt + " AND ");

    // Parameters are bound only once the command text is final: datap supplies the signature year,
    // and rokKalc supplies the leave year.
    SqlSetCommand(s1);
    SqlAddParameter("datap", datap);
    SqlAddParameter<int>("_rok", rokKalc);
    SqlOpenQuery();

  }
}
