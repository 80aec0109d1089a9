/*
 * Builds and runs the equipment query for this report. A90 puts the SQL in s1, swaps the "1=1"
 * placeholder for a date filter chosen by typ_raportu, puts WarSelekt right after WHERE, then sets
 * and opens the command. QuoteWyposazLiteral prepares d_waznosci for embedding in a SQL literal.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrZestawienia
{
    public partial class KADRYWYPOSAZENIE1: ReportBase
    {
        public void A90()
        {
            // srt pads surname and first name to 60 characters and the contract id to 30, so
            // sorting groups rows by person, then contract; DISTINCT ON keeps each contract's
            // latest engagement.
            s1 = @"
            	SELECT
            		rpad(p.nazwisko,60,'0')||rpad(p.imie ,60,'0')||rpad(u.id::text,30,'0')||coalesce(poz.kods,'') as srt,
            		p.nr_prac,
            		p.nazwisko,
            		p.imie,
            		poz.opis,
            		parametr1,
            		d_wydania,
            		d_do,
            		st.nazwa
            	FROM ka_umowy u
            	left join ka_wyposazenie w on w.id_ka_umowy=u.id and 2=2
            	left join  ka_slownik s on kods = 'WYPOSAZ'
            	left join ka_slownik_poz poz ON poz.id_ka_slownik = s.id AND poz.kods = w.rodzaj
            	left join ka_perso p on p.id=u.id_ka_perso
            	left join (select distinct on (id_ka_umowy) id_ka_umowy,s.nazwa,a.kategoria
            			 from ka_angaze a
            			 left join ka_stanowiska s on s.id=a.id_ka_stanowiska
            			 order by id_ka_umowy,d_angazu DESC ) st on st.id_ka_umowy = u.id
            	WHERE 1=1
            	ORDER BY srt
            	";
            // "T" keeps contracts with no item valid on d_waznosci; a missing issue or end date
            // counts as open.
            if (!IsEmpty(d_waznosci) && typ_raportu == "T")
            {
                s1 = Replace(s1, "1=1", " not exists (select 1 from ka_wyposazenie where id_ka_umowy=u.id and '" + QuoteWyposazLiteral(d_waznosci) + "'::date between coalesce(d_wydania,'1099-12-31'::date) AND coalesce(d_do,'2099-12-31'::date))  and 1=1");
            }
            else if (!IsEmpty(d_waznosci) && typ_raportu == "N")
            {
                // "N" keeps only items valid on that date, so contracts without equipment drop
                // out.
                s1 = Replace(s1, "1=1", "'" + QuoteWyposazLiteral(d_waznosci) + "'::date  between coalesce(d_wydania,'1099-12-31'::date) AND coalesce(d_do,'2099-12-31'::date) and w.id_ka_umowy is not null ");
            }

            if (WarSelekt != "")
                s1 = Replace(s1, "WHERE", "WHERE " + WarSelekt + " AND ");

            SqlSetCommand(s1);
            SqlOpenQuery();
        }

        private static string QuoteWyposazLiteral(object value)
        {
            // Null becomes empty; doubled quotes keep the value inside the literal.
            string text = System.Convert.ToString(value) ?? string.Empty;
            return text.Replace("'", "''");
        }
    }
}
