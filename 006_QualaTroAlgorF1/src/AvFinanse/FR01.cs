/*
 * Handles the settlement documents form: adjusting which columns, tabs and buttons are visible,
 * and recomputing and refreshing grid rows after a record is saved. On read, A00 sets visibility
 * from idfirm and IsTelbetix and stores NULL under the ":FR01_WARSELEKT" view key. A14 stores the
 * current WarSelekt under the same key on exit. After a save, A10 recalculates transaction state
 * through iksys database functions, collects the ids of affected rows as a comma list and
 * refreshes only those rows in grid "FR01". A13 delegates sum refresh to RefreshCounters.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.F1.AvFinanse
{
    /// <summary>
    /// Dokumenty rozrachunkowe
    /// </summary>
    public class FR01:AlgorBase
    {
        /// <summary>
        /// Odczyt bazy danych
        /// </summary>
        public void A00() // odczyt
        {
            // The three document-number, date and term columns stay visible only for WPK and KRA.
            if (idfirm != "WPK" && idfirm != "KRA")
                HideColumn("nr_dowodu00", true);
            if (idfirm != "WPK" && idfirm != "KRA")
                HideColumn("d_dowodu00", true);
            if (idfirm != "WPK" && idfirm != "KRA")
                HideColumn("term_p00", true);


            // The archive tab is shown only for WPK and DEM, a different pair from the columns
            // above.
            if (idfirm != "WPK" && idfirm != "DEM")
                HideTabs("FR01ARCH", true);

            if (!IsTelbetix)
                HideButton("BFR01SER", true);

            SaveView(":FR01_WARSELEKT", NULL);
        } // odczyt

        /// <summary>
        /// Wygenerowanie filtra SQL
        /// </summary>
        public void A06() // generacja zapytania SQL
        {
        } // generacja zapytania SQL

        /// <summary>
        /// Wygenerowanie filtra zapytania
        /// </summary>
        public void A10() // generacja filtra zapytania do zapisu
        {
            // WPK takes its own path and returns early. It never runs the stan_transakcji3
            // recalculation below.
            if (idfirm == "WPK")
            {
                // Index map used below: DN[1] konto, DN[3] nal_zob, DN[6] kontr_prac.
                DN = ReadField("id", "konto", "nr_dowodu", "nal_zob", "wyrpar", "nr_dowodu00", "kontr_prac");
                this.x = WarSelekt;
                // With no stored selection, the default filter limits rows to unarchived records
                // with the saved record's nal_zob and kontr_prac.
                if (IsEmpty(this.x))
                    this.x = "rok_arch is null and rok_do is null and nal_zob=':FR01_nal_zob' and kontr_prac=':FR01_kontr_prac'";

                // Quotes are doubled because the value is spliced into SQL text as a literal. For
                // example, a'b becomes a''b.
                this.x = Replace(this.x, ":FR01_nal_zob", Replace(ToString(DN[3]), "'", "''"));
                this.x = Replace(this.x, ":FR01_kontr_prac", Replace(ToString(DN[6]), "'", "''"));

                SqlSetCommand(" SELECT iksys.stan_transakcji2(:_kont::text)");
                SqlAddParameter("_kont", DN[1]);
                SqlOpenDml();
                s1 = "SELECT comma_concat(id::text) FROM v_rozrachunki WHERE 1=1 AND konto=:konto ";
                // The filter replaces the "1=1" placeholder, so the query returns the row ids in
                // this account that match the selection.
                s1 = Replace(s1, "1=1", this.x);
                SqlSetCommand(s1);
                SqlAddParameterT<string>("konto", DN[1]);
                SqlOpenQuery();
                IDREFRESH = ReadSelect();
                GridBegUpd();
                // An empty id list skips the refresh, but GridBegUpd and GridEndUpd still run as a
                // pair.
                if (!IsEmpty(IDREFRESH[0])) GridRefresh("FR01", ToString(IDREFRESH[0]));
                GridEndUpd();
                return;
            }
            // DN[5] and DO[2] are nr_dowodu00, DN[2] and DO[0] are nr_dowodu, and DN[4] and DO[1]
            // are wyrpar.
            DN = ReadField("id", "konto", "nr_dowodu", "nal_zob", "wyrpar", "nr_dowodu00");
            DO = ReadFieldOld("nr_dowodu", "wyrpar", "nr_dowodu00");
            // coalesce prefers nr_dowodu00 over nr_dowodu, so the recalculation is keyed on
            // nr_dowodu00 whenever it is set.
            SqlSetCommand(" SELECT iksys.stan_transakcji3(:_kont::text,coalesce(:_nrfak2::text,:_nrfak::text),:_wyrpar::text)");
            SqlAddParameter("_kont", DN[1]);
            SqlAddParameterT<string>("_nrfak", DN[2]);
            SqlAddParameterT<string>("_nrfak2", DN[5]);
            SqlAddParameterT<string>("_wyrpar", DN[4]);
            SqlOpenDml();
            // When the number or wyrpar changed, the old document is recalculated too, because it
            // may have lost this entry.
            if (!Equals(DN[2], DO[0]) || !Equals(DN[4], DO[1]))
            {
                SqlSetCommand(" SELECT iksys.stan_transakcji3(:_kont::text,coalesce(:_nrfak2::text,:_nrfak::text),:_wyrpar::text)");
                SqlAddParameter("_kont", DN[1]);
                SqlAddParameterT<string>("_nrfak", DO[0]);
                SqlAddParameterT<string>("_nrfak2", DO[2]);
                SqlAddParameterT<string>("_wyrpar", DO[1]);
                SqlOpenDml();
            }
            if (!Equals(DN[5], DO[2]))
            {
                // An empty old nr_dowodu00 has nothing to recalculate. For the old key, coalesce
                // would fall back to nr_dowodu.
                if (!IsEmpty(DO[2]))
                {
                    SqlSetCommand(" SELECT iksys.stan_transakcji3(:_kont::text,coalesce(:_nrfak2::text,:_nrfak::text),:_wyrpar::text)");
                    SqlAddParameter("_kont", DN[1]);
                    SqlAddParameterT<string>("_nrfak", DO[0]);
                    SqlAddParameterT<string>("_nrfak2", DO[2]);
                    SqlAddParameterT<string>("_wyrpar", DO[1]);
                    SqlOpenDml();
                }
            }
            // A null parameter is coalesced to a sentinel that differs from the column's ''
            // fallback. This keeps null-to-null pairs from matching every row.
            SqlSetCommand(
                  " SELECT comma_concat(id::text) FROM ks_rozrachunki WHERE where_oddzial(oddzial::text,':oddzial') AND rok_arch is null AND nal_zob=:nz"
                + " AND konto=:konto"
                + " AND (coalesce(nr_dowodu,'')=coalesce(:numer1,'<><><') or coalesce(nr_dowodu,'')=coalesce(:numer2,'<><><') or coalesce(wyrpar::text,''::text)=coalesce(:wyr1,'<><><') or coalesce(wyrpar::text,''::text)=coalesce(:wyr2,'<><><>'))"
                );
            SqlAddParameterT<string>("konto", DN[1]);
            SqlAddParameterT<string>("numer1", DN[2]);
            SqlAddParameterT<string>("numer2", DO[0]);
            SqlAddParameterT<string>("wyr1", DN[4]);
            SqlAddParameterT<string>("wyr2", DO[1]);
            SqlAddParameter("nz", DN[3]);
            SqlOpenQuery();
            IDREFRESH = ReadSelect();
            GridBegUpd();
            // This refresh runs without an empty check, unlike the ones in the WPK path and below.
            GridRefresh("FR01", ToString(IDREFRESH[0]));
            GridEndUpd();
            // Rows linked by nr_dowodu00 under either the new or the old value also need a
            // refresh.
            if (!Equals(DN[5], DO[2]))
            {
                SqlSetCommand(
                      " SELECT comma_concat(id::text) FROM ks_rozrachunki WHERE where_oddzial(oddzial::text,':oddzial') AND rok_arch is null AND nal_zob=:nz"
                    + " AND konto=:konto"
                    + " AND (nr_dowodu00=:d001 or nr_dowodu00=:d002)"
                    );
                SqlAddParameterT<string>("d001", DN[5]);
                SqlAddParameterT<string>("d002", DO[2]);
                SqlAddParameterT<string>("konto", DN[1]);
                SqlAddParameter("nz", DN[3]);
                SqlOpenQuery();
                IDREFRESH = ReadSelect();
                if (!IsEmpty(IDREFRESH[0]))
                {
                    GridBegUpd();
                    GridRefresh("FR01", ToString(IDREFRESH[0]));
                    GridEndUpd();
                }
            }
        } // generacja filtra zapytania do zapisu

        /// <summary>
        /// Odświeżenie sum
        /// </summary>
        public void A13() // odświeżenie sum
        {
            RefreshCounters();
        } // odświeżenie sum

        /// <summary>
        /// Zapisanie sum
        /// </summary>
        public void A14()  // wyjście
        {
            // Stores the selection under the key that A10's WPK path reads back through WarSelekt.
            SaveView(":FR01_WARSELEKT", WarSelekt);
        } // wyjście
    }
}
