/*
 * Builds and runs a PostgreSQL query that lists employee contracts with each contract's latest
 * agreement and engagement, the job position, the workplace and a signature number for the year of
 * datap. A90 picks a sort expression to replace the sortuj placeholder, adds the optional
 * WarSelekt filter, then binds datap and opens the query.
 */
namespace QualaTro.Report.H1.HrPisma
    {
    public partial class POROZURL : Algor.ReportBase
            {
            private object d_end;
            private object dend;
            public void A90()
                {
                // The max over ARRAY values compares the arrays element by element, so the date
                // text decides which row wins, and the other fields come from that same row. u[2]
                // is that row's formz, and a[2] and a[3] are the winning engagement's position id
                // and etatc.
                this.s1 =
                @"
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
                 JOIN (SELECT id_ka_umowy, max(ARRAY[d_umowy::text,formz::text]) AS u
            		 FROM ka_umowa
            		 GROUP BY id_ka_umowy
            			) uu ON uu.id_ka_umowy = umg.id
                 JOIN ka_miejsce_prac mp ON mp.id=umg.id_ka_miejsce_prac
                 JOIN ka_perso per ON per.id=umg.id_ka_perso
                 JOIN ( SELECT id_ka_umowy, max(ARRAY[d_angazu::text,id_ka_stanowiska::text,etatc]) AS a
            			FROM ka_angaze
            			GROUP BY id_ka_umowy
            			) aa ON aa.id_ka_umowy = umg.id
                 JOIN ka_stanowiska st ON st.id = a[2]::int8
                 JOIN ka_slownik_poz poz ON poz.kods = a[3] AND
                 	 poz.id_ka_slownik = (SELECT id FROM ka_slownik sl WHERE sl.kods = 'WYM-ETATU')
                 where per.prac is not null
            	ORDER BY sort
                 ";
                // Padding makes one string sort field by field. The surname fills 60 characters
                // before the first name starts, and lpad right-aligns the id so, for example, id 9
                // sorts before id 10 as text.
                if (IsEmpty(sort))
                    {
                    s1 = Replace(s1, "sortuj", "rpad(nazwisko,60)||lpad(imie,60)||lpad(umg.id::text,10) as sort");
                    }
                else if (sort == "E")
                    {
                    s1 = Replace(s1, "sortuj", "rpad(nr_prac::text,120)||lpad(umg.id::text,10) as sort");
                    }
                else if (sort == "N")
                    {
                    s1 = Replace(s1, "sortuj", "rpad(nazwisko,60)||lpad(imie,60)||lpad(umg.id::text,10) as sort");
                    }
                else
                    {
                    s1 = Replace(s1, "sortuj", "rpad(nazwisko,60)||lpad(imie,60)||lpad(umg.id::text,10) as sort");
                    }
                // The filter text is spliced in after where and joined to per.prac is not null
                // with AND, so both conditions must hold.
                if (WarSelekt != "")
                    s1 = Replace(s1, "where", "where " + WarSelekt + " AND ");
                SqlSetCommand(s1);
                // datap feeds the year passed to kadry.sygnatura.
                SqlAddParameter("datap", datap);
                SqlOpenQuery();
                }
            }
    }
