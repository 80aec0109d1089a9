/*
 * Builds the monthly "Statystyka BZ" report. A90 queries the database function place.bz_statystyka
 * for the set year and month, optionally narrowed by the user's selection, and A91 sets the
 * report's title and page options and prints a two-row column header. The fields carry the names
 * of the query's result columns.
 */
namespace QualaTro.Report.H1.HrBzStat {
	public partial class BZSTATYSTYKA : QualaTro.Algor.ReportBase {

        private object b_brak;
        private dynamic b_godz;
        private object b_ident;
        private object b_nieob;
        private object b_urlop;
        private dynamic m_dyzur;
        private dynamic m_nadl;
        private dynamic m_zmiana;



        public void A90() {

            // Unset flags become false, so the boolean casts in the query always receive a value.
            this.analit = IsEmpty(analit) ? false : analit;
            this.bledy = IsEmpty(bledy) ? false : bledy;

            this.s1 = @"
                   select id, kategoria, dzial, nr_prac, naz_imi, dzien, id_zmian, m_zmiana, m_dyzur, m_nadl, b_brak, b_urlop, b_nieob, b_ident, b_godz, grupa_st
                   from place.bz_statystyka(:rr::smallint, :mm::smallint, :analit::boolean, :bledy::boolean)
                        x( id bigint, kategoria character varying, dzial character varying, nr_prac character varying, naz_imi text, dzien integer, id_zmian integer,
                           m_zmiana integer, m_dyzur integer, m_nadl integer, b_brak integer, b_urlop integer, b_nieob integer, b_ident integer, b_godz integer, grupa_st character varying
                          )
                   where true
                  ";

            // A non-empty selection is spliced in after WHERE and joined with AND to the existing
            // condition.
            if (WarSelekt != "") {
                s1 = Replace(s1, "WHERE", "WHERE " + WarSelekt + " AND ");
            }

            SqlSetCommand(s1);
            SqlAddParameter("rr", rokKala);
            SqlAddParameter("mm", mcKala);
            SqlAddParameter("analit", analit);
            SqlAddParameter("bledy", bledy);

            SqlOpenQuery();
        }






        public void A91() {

            raport_strona   = true;
            raport_move     = true;
            raport_nazwa    = "Statystyka BZ";
            raport_selekcja = true;

            raport_nazwa_rm1    = MiesiacRok(mcKala, rokKala);
            raport_nazwa_rm2    = "";

            RunAlgor("NAGLOWEK0");

            // The p21 and p22 rows stack column by column into one header, for example "Godz."
            // above "dyż.".
            DruP("p21", "Lp.", "Kat", "Dział", "Nr", "Nazwisko i imię", "Dz.", "Id.", "   ", "Godz.", "     ", "    ", "     ", "Błędy", "     ", "    ");
            DruP("p22", "   ", "   ", "     ", "  ", "               ", "   ", "zm.", "zm.", "dyż. ", "nadl.", "brak", "urlop", "   nb", "ident", "godz");

        }

		// *** END ***
	}
}
