/*
 * Blocks changes to an analytic record that is already used in an archived month. A09 covers edits
 * and A11 covers deletes. Each reads the record's fields, asks the database whether the current
 * user is a service user and whether the analytic is used in an archived month, and sets result to
 * false to reject. A service user gets a Yes/No prompt; everyone else gets a stop message.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.F1.AvKsiegowosc
{
    public class KA02 : AlgorBase
    {

        /// <summary>
        /// Runs the checks only for an existing record whose ilosc value has changed; new records
        /// and unchanged values pass without any queries.
        /// </summary>
        public void A09()
        {
            r = IsNewRecord();

            // Fields come back in the requested order, so T[3] is the new ilosc, which is compared
            // with TOld[0], the old ilosc.
            T = (object[])ReadField("id", "rok", "ksiegi", "ilosc");

            TOld = ReadFieldOld("ilosc");
            ;
            // The static object.Equals compares boxed values, so an old value of 5 and a new value
            // of 5 count as equal and skip the checks.
            a = Equals(T[3], TOld[0]);

            if ((!(r)) && (!(a)))
            {
                SqlSetCommand(" SELECT coalesce(is_service,false) FROM iksys.users WHERE osoba=:osoba ");
                SqlOpenQuery();
                OS = (object[])ReadSelect();

                // The record's id is passed as the analytic id; the last argument is always 0.
                SqlSetCommand(" SELECT modulf1.is_sl_anal(:_anal::bigint,:_rok::smallint,:_ksiegi::smallint,0::bigint)");
                SqlAddParameter("_anal", T[0]);
                SqlAddParameter("_rok", T[1]);
                SqlAddParameter("_ksiegi", T[2]);
                SqlOpenQuery();
                AN = (object[])ReadSelect();

                if (OS[0])
                {
                    if (AN[0])
                    {
                        k = ShowM("Analityka wykorzystana w mc archiwalnym, poprawić ?", "Komunikat",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                        // 6 is DialogResult.Yes, so any other answer rejects the edit.
                        if (k != 6) { result = false; return; }
                        ;
                    }
                    ;
                }
                else
                {
                    if (AN[0])
                    {
                        ShowM("Analityka wykorzystana w mc archiwalnym.\n Poprawianie zabronione.",
                        "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        // Nothing follows in the method, so this has the same effect as returning.
                        result = false;

                    }
                    ;
                }
                ;

            }
            ;
        } //A09()

        /// <summary>
        /// Same check as A09 but for deletion, with no new-record or changed-value condition.
        /// </summary>
        public void A11()
        {

            T = (object[])ReadField("id", "rok", "ksiegi");

            SqlSetCommand(" SELECT coalesce(is_service,false) FROM iksys.users WHERE osoba=:osoba ");
            SqlOpenQuery();
            OS = (object[])ReadSelect();

            SqlSetCommand(" SELECT modulf1.is_sl_anal(:_id_sl_anal::bigint, :_rok::smallint, :_ksiegi::smallint,0::bigint)");
            SqlAddParameter("_id_sl_anal", T[0]);
            SqlAddParameter("_rok", T[1]);
            SqlAddParameter("_ksiegi", T[2]);
            SqlOpenQuery();
            AN = (object[])ReadSelect();

            if (OS[0])
            {
                if (AN[0])
                {

                    k = ShowM("Analityka wykorzystana w mc archiwalnym, kasować ?", "Komunikat",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                    if (k != 6) { result = false; return; }
                    ;
                }
                ;
            }
            else
            {
                if (AN[0])
                {

                    ShowM("Analityka wykorzystana w mc archiwalnym.\n Kasowanie zabronione.",
                     "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    result = false;

                  
                }
                ;
            }
            ;



        } //A11()
    } // class KA02
} // namespace QualaTro.Algor.F1.AvKsiegowosc
