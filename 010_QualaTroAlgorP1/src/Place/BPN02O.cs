/*
 * Recalculates the selected payroll list, which is identified by the id field of the current
 * record. It then reads the list's status and payout date, along with whether its calendar month
 * is archived. Guard checks can stop the run: a second password when the payout date has passed,
 * and a refusal when the list is blocked or corrective or the month is archived. A confirmation is
 * asked when the list has status data. Only after all of these does it call the database function
 * that does the calculation and refresh the grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace QualaTro.Algor.P1.Place
{
    public partial class BPN02O : Eden.Algor.AlgorBase
    {
        public void A00()
        {
            il = RecCount();
            // With no records there is nothing to recalculate, so the method does nothing.
            if ((il > 0))
            {
                T = (object[])(ReadField("status", "id", "storno"));
                _rok = ToInt(rokKal);
                _mc = ToInt(mcKal);
                id_listy = T[1];
                TN = RMKalArchiw(this, "P1", _rok, _mc);
                T2 = Tabl();
                _uwagi = "";
                DTVRemove("PL_SHOW");
                // The coalesce calls turn NULL status and NULL payout date into false, so TS[0]
                // and TS[2] convert to bool cleanly; TS[2] is true only when the payout date is
                // strictly before today.
                SqlSetCommand(" SELECT coalesce(status,false),status_data,coalesce(d_wyplaty<now()::date,false) from pl_listy where id=:id ");
                SqlAddParameter("id", T[1]);
                SqlOpenQuery(0);
                TS = (object[])(ReadSelect(0));
                // Only for firm WPK does a past payout date need the second password, and refusing
                // it ends the method before any other check.
                if ((Convert.ToBoolean(TS[2]) && (idfirm == "WPK")))
                {
                    ShowM("Data wypłaty już jest archiwalna - konieczne jest drugie hasło zeby przeliczyć wypłatę", "Płace", 0, 2);
                    b = Haslo2();
                    if (!(b))
                    {
                        return;
                    }

                }

                if (Convert.ToBoolean(TS[0]))
                {
                    ShowM("List zablokowanych nie można przeliczać", "Płace", 0, 2);
                    return;
                }

                if (Convert.ToBoolean(T[2]))
                {
                    ShowM("List korygujących nie można przeliczać", "Płace", 0, 2);
                    return;
                }

                if (Convert.ToBoolean(TN))
                {
                    ShowM("W archiwalnym miesiącu nie można przeliczać", "Płace", 0, 2);
                    return;
                }

                if (Convert.ToBoolean(!Convert.ToBoolean(IsEmpty(TS[1]))))
                {
                    z = ShowM("Czy przeliczyć całą listę płac ?", "Płace", 4);
                    // Any dialog result other than 6 cancels the recalculation.
                    if (!(z == 6))
                    {
                        return;
                    }

                }

                st = ToString(T[1]);
                // The list id goes to the database function as text; a non-empty first column of
                // its result is shown to the user before the grid refresh.
                SqlSetCommand(" SELECT  place.oblicz_listy(:_st::text) ");
                SqlAddParameter("_st", st);
                SqlOpenQuery(1);
                KOM = (object[])(ReadSelect(1));
                if (Convert.ToBoolean(!Convert.ToBoolean(IsEmpty(KOM[0]))))
                {
                    ShowM(KOM[0], "Płace", 0, 0);
                }

                GridRefresh("PN02", T[1]);
                ShowM("Obliczanie zakończone", "Płace", 0, 0);
            }

        }

    }
}
