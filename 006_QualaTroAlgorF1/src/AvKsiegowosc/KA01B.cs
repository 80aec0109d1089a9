/*
 * Checks before an accounting sub-analytic entry is changed (A09) or deleted (A11). Both read the
 * parent record's analytic id, year and ledger, then ask the database function
 * modulf1.is_sl_subanal whether the entry is used in an archived month. If it is, a service user
 * gets a confirmation prompt and anyone else is refused. Setting result to false cancels the
 * pending action.
 */
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
#pragma warning disable 0219

namespace QualaTro.Algor.F1.AvKsiegowosc
{
    public class KA01B : AlgorBase
    {
        public void A09()
        {
            // A new record has no history, so the archive check below is skipped for it.
            r = IsNewRecord();
            //
            // Subanalityki księgowe są wykorzystywane przez mc księgowe.
            //
            TM = ReadFieldMaster("id_sl_anal", "rok", "ksiegi");

            T = ReadField("id", "kods");
            TOld = ReadFieldOld("kods");

            // Compares the edited kods (T[1]) with its stored value (TOld[0]).
            a = Equals(T[1], TOld[0]);

            // The check runs only when an existing record's kods has changed, so other edits never
            // query the database.
            if (!r && !a)
            {
                SqlSetCommand(" SELECT coalesce(is_service,false) FROM iksys.users WHERE osoba=:osoba ");
                SqlOpenQuery();
                // OS[0] is the user's is_service flag, with null read as false by coalesce.
                OS = ReadSelect();

                // The SQL casts bind the master's values to the function's bigint and smallint
                // parameters.
                SqlSetCommand(" SELECT modulf1.is_sl_subanal(:_id_sl_anal::bigint,:_id_sl_subanal::bigint, :_rok::smallint, :_ksiegi::smallint)");
                SqlAddParameter("_id_sl_anal", TM[0]);
                SqlAddParameter("_id_sl_subanal", T[0]);
                SqlAddParameter("_rok", TM[1]);
                SqlAddParameter("_ksiegi", TM[2]);
                SqlOpenQuery();
                AN = ReadSelect();
                if (AN[0])
                {
                    if (OS[0])
                    {
                        k = ShowM("Subanalityka wykorzystana w mc archiwalnym, poprawić ?", "Komunikat", 4, 1);
                        // Any reply other than 6 cancels the change.
                        if (k != 6) result = false;
                    }
                    else
                    {
                        ShowM("Subanalityka wykorzystana w mc archiwalnym.\n Poprawianie zabronione.", "Komunikat", 0, 2);
                        result = false;
                    }
                }
            }
        }

        /// <summary>
        /// The same archive check as A09, run unconditionally before a delete.
        /// </summary>
        public void A11()
        {
            //
            // Subanalityki księgowe są wykorzystywane przez mc księgowe.
            //
            TM = ReadFieldMaster("id_sl_anal", "rok", "ksiegi");

            T = ReadField("id");

            SqlSetCommand(" SELECT coalesce(is_service,false) FROM iksys.users WHERE osoba=:osoba ");
            SqlOpenQuery();
            OS = ReadSelect();

            SqlSetCommand("select modulf1.is_sl_subanal(:_id_sl_anal::bigint,:_id_sl_subanal::bigint, :_rok::smallint, :_ksiegi::smallint)");
            SqlAddParameter("_id_sl_anal", TM[0]);
            SqlAddParameter("_id_sl_subanal", T[0]);
            SqlAddParameter("_rok", TM[1]);
            SqlAddParameter("_ksiegi", TM[2]);
            SqlOpenQuery();
            AN = ReadSelect();
            // When AN[0] is false the delete goes ahead without a prompt.
            if (AN[0])
            {
                if (OS[0])
                {
                    k = ShowM("Subanalityka wykorzystana w mc archiwalnym, kasować ?", "Komunikat", 4, 1);
                    if (k != 6) result = false;
                }
                else
                {
                    ShowM("Subanalityka wykorzystana w mc archiwalnym.\n Kasowanie zabronione.", "Komunikat", 0, 2);
                    result = false;
                }
            }
        }
    }
}
