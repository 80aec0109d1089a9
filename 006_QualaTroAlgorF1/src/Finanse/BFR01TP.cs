/*
 * Lets a user set a new payment due date for the grid-selected records, or the current one. It
 * checks the row lock, asks for a date, passes it to a database function, then refreshes the grid
 * and moves to the id that function returns.
 */
using System;
using System.Windows.Forms;

namespace QualaTro.Algor.F1.Finanse
{
    public class BFR01TP : AlgorBase
    {
        public void A00()
        {
            // A non-empty result means another user holds the lock, so the method stops before any
            // prompt.
            user = IsRowLocked();
            if (!IsEmpty(user))
            {
                ShowM("Rekord zablokowany przez innego użytkownika", "Komunikat", 0, 0);
                return;
            };
            pn = PanelName();
            T = (object[])ReadField(new string[] { "id" });
            st = GridSelRow(pn);
            // With no grid selection, the current record's id is used instead.
            if (IsEmpty(st)) st = T[0];

            // The default date offered comes from the database server, not the local clock.
            SqlSetCommand(" SELECT now()::date ", 0);
            SqlOpenQuery(0);
            TNow = (object[])ReadSelect(0);

            term_plat = MyInputBox("NullDateTimePicker", "Wprowadź nowy termin płatności", ToString(TNow[0]), "");

            // Cancel changes nothing; an empty entry clears the due date by sending NULL.
            if (term_plat == "Cancel")
            {
            }
            else
            {
                if (term_plat == "")
                {
                    term_plat = NULL;
                }
                else
                {
                    term_plat = ToDate(term_plat);
                };

                SqlSetCommand(" SELECT iksys.roz_przeksiegowanie_tp(:_st::text, :_term_plat::date, :_id_users_mc::int8) ", 0);
                SqlAddParameterT<string>("_st ", st);
                SqlAddParameterT<DateTime>("_term_plat", term_plat);
                SqlAddParameterT<long>("_id_users_mc", id_users_mc);
                SqlOpenQuery(0);
                A = (object[])ReadSelect(0);

                // A reply such as "id=42" is read from index 3, giving 42 for the grid seek; if
                // parsing fails, x stays 0.
                if (Contains(A[0], "id="))
                {
                    GridRefresh(pn);
                    long x;
                    long.TryParse(Substring(A[0], 3).ToString(), out x);
                    GridRecordSeek(pn, x);
                };
            };
        }
    }
}
