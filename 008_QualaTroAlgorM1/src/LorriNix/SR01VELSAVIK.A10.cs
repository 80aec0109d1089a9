/*
 * Compares the current record's currency fields with their previous values and, if any changed,
 * calls the database function sprzedaz_poprawa_wal with the new values, tells the user, and
 * refreshes counters.
 */
using System;
using System.Windows.Forms;
using System.Data.Common;

namespace QualaTro.Algor.M1.LorriNix
{
    public partial class SR01VELSAVIK : AlgorBase
    {
        public void A10()
        {
            // T and TOld must list fields in the same order, because index 0 is passed as the id
            // and indexes 1 to 4 are compared by position.
            T = ReadField(new string[] { "id",
                 "id_ks_waluta",
                 "nr_tabeli",
                 "kurs",
                 "data_kurs" });
            TOld = ReadFieldOld(new string[] { "id",
                 "id_ks_waluta",
                 "nr_tabeli",
                 "kurs",
                 "data_kurs" });
            if (!r)
            {
                // The id at index 0 is not compared, so a change in any one of the four currency
                // fields is enough to run the update.
                if
                (!(
                    Equals(T[1], TOld[1])
                    &&
                    Equals(T[2], TOld[2])
                    &&
                    Equals(T[3], TOld[3])
                    &&
                    Equals(T[4], TOld[4])
                    )
                )
                {
                    SqlSetCommand(" SELECT sprzedaz_poprawa_wal(:_id_mg_velsavik::bigint,:_id_ks_waluta::bigint,:_nr_tabeli::smallint,:_kurs::numeric,:_d_kurs::date) ", 0);
                    // Each value is typed to match its SQL cast, for example nr_tabeli as short
                    // for ::smallint.
                    SqlAddParameterT<long>("_id_mg_velsavik", T[0]);
                    SqlAddParameterT<long>("_id_ks_waluta", T[1]);
                    SqlAddParameterT<short>("_nr_tabeli", T[2]);
                    SqlAddParameterT<decimal>("_kurs", T[3]);
                    SqlAddParameterT<DateTime>("_d_kurs", T[4]);
                    SqlOpenDml();
                    ShowM("Zmieniono dane waluty, nastąpiło przeliczenie pozycji faktury na nowo." +
                                   "\n Wydrukuj ponownie fakturę.",
                                 "Sprzedaż", MessageBoxIcon.None, MessageBoxButtons.OK);
                    RefreshCounters("SR01VELSAVIK");
                };
            };
        }

    }
}
