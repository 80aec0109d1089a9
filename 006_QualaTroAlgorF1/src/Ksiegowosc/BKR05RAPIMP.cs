/*
 * Imports cash documents into the bank record selected in the master grid, and then reloads the
 * KR05RAP grid. Archived months are refused. The user confirms, then picks a document date, and
 * one database function runs with the period, book, calendar and date values.
 */
namespace QualaTro.Algor.F1.Ksiegowosc
{
    using QualaTro.Algor;

    public class BKR05RAPIMP : AlgorBase
    {
        public void A00()
        {
            // Element 0 of the master row's id is later passed as the bank register id.
            TB = (object[])ReadFieldMaster("id");
            TN = RMArchiw("F1", (int)rok, (int)mc);

            if (TN)
            {
                ShowM("W miesiącu archiwalnym nie można importować KW!", "Komunikat", 0, 2);
                return;
            }

            k = ShowM("Czy wykonać import dokumentów z kasy KW ?", "Komunikat", 4, 1);

            if (k == 6)
            {
                // The database's current date becomes the default in the date picker.
                SqlSetCommand(" SELECT now()::date ", 0);
                SqlOpenQuery(0);

                TNow = (object[])ReadSelect(0);

                data   = TNow[0];
                data   = MyInputBox("DateTimePicker", "Wprowadź datę dokumentu BP", ToString(data), "") ;

                // Cancel or an empty answer exits before any database change.
                if ((data == "Cancel") || (IsEmpty(data)) )
                {
                    return;
                }

                data   = ToDateTime(data) ;

                ProgressStart();

                SqlSetCommand(" SELECT modulf1.import_kw_swing(:r::smallint,:m::smallint,:k::smallint,:rk::smallint,:mk::smallint,:id_ks_bank::bigint, :data::date) ", 0);
                SqlAddParameter("r",  rok);
                SqlAddParameter("m",  mc);
                SqlAddParameter("k",  ksiegi);
                SqlAddParameter("mk", mcKal);
                SqlAddParameter("rk", rokKal);
                SqlAddParameter("id_ks_bank", TB[0]);
                SqlAddParameter("data",       data);
                SqlOpenDml();

                ProgressStop();
                ShowM("Import zakończony.", "Ksiegowość", 0, 0);
                
                // Reloading shows the newly imported documents.
                GridRefresh("KR05RAP");
            }
        }
    }
}
