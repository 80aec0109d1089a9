/*
 * Builds and runs the SQL for a per-employee contract report. For each contract row in ka_umowy it
 * returns the employee's number and name, contract form, working-time label, position, workplace,
 * a signature for the year of datap, and a sort key. Text placeholders in the query are replaced
 * according to the sort, zwolnieni and WarSelekt settings before the command is set, the datap
 * parameter is bound, and the query is opened.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrPisma
{
  public partial class INFORMUP : ReportBase
  {
    public void A90()
    {
      // Each max(ARRAY[...]) keeps, per contract, the array that sorts highest comparing elements
      // left to right, so u[2] and a[2..3] come from the row with the greatest date text.
      s1 = @"
        	SELECT
        	        per.nr_prac,
			per.nazwisko,
			per.imie,
			u[2],
			poz.opis,
			st.nazwa,
			mp.oddzial||' '||case when upper(mp.oddzial)=upper(mp.miejsce) then '' else mp.miejsce end||' '||coalesce(mp.punkt,''),
			(select kadry.sygnatura((SELECT sygnat FROM ka_sygnat WHERE grupa='INFORMUP')::varchar,(per.nr_prac)::varchar,(SELECT EXTRACT(YEAR FROM :datap::date))::int2)),
			sortuj
             FROM ka_umowy umg
             JOIN (SELECT id_ka_umowy, max(ARRAY[d_umowy::text,formz::text]) as u
			FROM ka_umowa
			GROUP BY id_ka_umowy
			) uu ON uu.id_ka_umowy = umg.id
 	 LEFT JOIN ka_miejsce_prac mp ON mp.id=umg.id_ka_miejsce_prac
 	 JOIN ka_perso per ON per.id=umg.id_ka_perso
             JOIN ( SELECT id_ka_umowy, max(ARRAY[d_angazu::text,id_ka_stanowiska::text,etatc]) as a
			FROM ka_angaze
			GROUP BY id_ka_umowy
			) aa ON aa.id_ka_umowy = umg.id
             JOIN ka_stanowiska st ON st.id = a[2]::int8
             JOIN ka_slownik_poz poz ON poz.kods = a[3] AND poz.id_ka_slownik = (select id from ka_slownik sl where sl.kods = 'WYM-ETATU')
             WHERE per.prac is not null and 1=1
        	 ORDER BY sort
             ";


      // Every branch replaces sortuj, so the sort alias needed by ORDER BY is always present; only
      // E differs.
      if (IsEmpty(sort))
        s1=Replace(s1, "sortuj", "rpad(nazwisko,60)||lpad(imie,60)||lpad(umg.id::text,10) as sort");
      else if (sort == "E") //etat
        s1=Replace(s1, "sortuj", "rpad(nr_prac::text,120)||lpad(umg.id::text,10) as sort");
      else if (sort == "N") //nazwisko
        s1=Replace(s1, "sortuj", "rpad(nazwisko,60)||lpad(imie,60)||lpad(umg.id::text,10) as sort");
      else
        s1=Replace(s1, "sortuj", "rpad(nazwisko,60)||lpad(imie,60)||lpad(umg.id::text,10) as sort");

      // Swaps the 1=1 placeholder for a filter keeping only contracts with no end date.
      if (zwolnieni)
        s1 = Replace(s1, "1=1", " umg.d_end is null");

      // Puts WarSelekt ahead of the existing conditions, joined to them by AND.
      if (WarSelekt != "")
        s1 = Replace(s1, "WHERE", "WHERE " + WarSelekt + " AND ");

      SqlSetCommand(s1);
      // Bound after the command is set.
      SqlAddParameter("datap", datap);
      SqlOpenQuery(0, null);
    }

  }
}
