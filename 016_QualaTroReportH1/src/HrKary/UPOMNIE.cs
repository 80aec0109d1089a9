/*
 * Builds and runs the SQL for a report with one row per employee contract. The query text is
 * edited through its placeholder tokens according to sort, aktywne and WarSelekt. After that the
 * command is set, datap is bound and the query is opened.
 */
using System.Linq;
using System.Windows.Forms;

using QualaTro.Algor;

namespace QualaTro.Report.H1.HrKary
{
    public partial class UPOMNIE : ReportBase
    {
        #region Public Methods

        public void A90()
        {
            // The angaz array is compared element by element, so max keeps the pair with the
            // greatest d_angazu text, and its second element gives the position id. The signature
            // uses the year of :datap.
            s1 = @"
                    SELECT
                          per.nr_prac,
                          per.nazwisko,
                          per.imie,
                          poz.opis,
                          st.nazwa,
                          (Select nazwa_sadp from ka_skl_kadrowe skl order by d_od desc limit 1),
                          (Select coalesce(adres_sadp,'') from ka_skl_kadrowe skl order by d_od desc limit 1),
                          (select kadry.sygnatura((SELECT sygnat FROM ka_sygnat WHERE grupa='UPOMNIE')::varchar,(per.nr_prac)::varchar,(SELECT EXTRACT(YEAR FROM :datap::date))::int2)),
                          'Oddz./ '||coalesce(mp.oddzial,'')||', P-kt: '||coalesce(mp.punkt,'') as miejsce2,
                          sortuj,
                          coalesce(per.plec,'')
                    FROM ka_umowy um
                    JOIN ka_perso per ON per.id=um.id_ka_perso
                    LEFT JOIN (SELECT id_ka_umowy, max(ARRAY[d_angazu::text,id_ka_stanowiska::text]) as angaz
                               FROM ka_angaze
                               GROUP BY id_ka_umowy ) ang ON ang.id_ka_umowy = um.id
                    LEFT JOIN ka_stanowiska st on st.id = angaz[2]::int8
                    LEFT JOIN ka_slownik_poz poz ON poz.kods = um.dzial AND poz.id_ka_slownik = (select id from ka_slownik sl WHERE sl.kods = 'DZIAŁ')
                    LEFT JOIN ka_miejsce_prac mp ON mp.id=um.id_ka_miejsce_prac
                    where per.prac is not null and 1=1
                    ORDER BY sort
                    ";

            // An empty sort or N orders by padded surname, first name, then contract id, while E
            // and any other value order by nr_prac. The id is left-padded to 10, so 7 sorts before
            // 12.
            if (IsEmpty(sort))
                s1 = Replace(s1, "sortuj", "rpad(per.nazwisko,60)||lpad(per.imie,60)||lpad(um.id::text,10) as sort");

            else if (sort == "E")
                s1 = Replace(s1, "sortuj", "rpad(per.nr_prac::text,120)||lpad(um.id::text,10) as sort");
            else if (sort == "N")
                s1 = Replace(s1, "sortuj", "rpad(per.nazwisko,60)||lpad(per.imie,60)||lpad(um.id::text,10) as sort");
            else
                s1 = Replace(s1, "sortuj", "rpad(per.nr_prac::text,120)||lpad(um.id::text,10) as sort");

            // The 1=1 token becomes a filter on um.d_end: open contracts when aktywne is set,
            // ended ones otherwise.
            if (aktywne)
                s1 = Replace(s1, "1=1", " um.d_end is null");
            else
                if(!aktywne)
                    s1 = Replace(s1, "1=1", " um.d_end is not null");
          
          // A non-empty WarSelekt goes first in the main where clause and is joined to the rest
          // with AND.
          if(WarSelekt != "")
            s1 = Replace(s1, "where", "where " + WarSelekt + " AND ");

            SqlSetCommand(s1);
            SqlAddParameter("datap", datap);

            SqlOpenQuery();
        }

        #endregion
    }
}
