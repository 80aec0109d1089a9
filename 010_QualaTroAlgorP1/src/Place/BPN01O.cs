/*
 * Recalculates the current payroll list by calling the database function place.oblicz_listy with
 * its id. It first reads the record's status, id and payout date, then queries pl_listy for the
 * lock flag, status date and whether the payout date has already passed. Any blocking condition
 * shows a message and returns before the call. Afterwards it shows the function's message, if any,
 * and refreshes the PN01 grid.
 */
using System.Collections.Generic;
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Algor.P1.Place
{
    public partial class BPN01O : AlgorBase
    { public void A00()
        { il = RecCount();
            if ((il > 0))
            { T = (ReadField("status", "id", "d_wyplaty"));
                r = ToInt(rokKal);
                m = ToInt(mcKal);
                id_listy = T[1];
                TN = RMKalArchiw("P1", r, m);
                T2 = (Tabl(""));
                _uwagi = "";
                // An empty payout date stops the method before any database query runs.
                if ((IsEmpty(T[2])))
                { ShowM("Przed przeliczeniem listy uzupełnij 'Datę wypłaty'", "Płace", 0, 2);
                return; }
                SqlSetCommand(@" SELECT coalesce(status,false),status_data,coalesce(d_wyplaty<now()::date,false) from pl_listy where id=:id ");
                SqlAddParameter("id", T[1]);
                SqlOpenQuery();
                TS = (ReadSelect());
                // TS[2] is true when d_wyplaty is earlier than today; when idfirm is WPK, the
                // method continues only if Haslo2 returns true.
                if ((TS[2] && (idfirm == "WPK")))
                { ShowM("Data wypłaty już jest archiwalna - konieczne jest drugie hasło zeby przeliczyć wypłatę", "Płace", 0, 2);
                    b = (Haslo2());
                    if ((!b))
                    return; }
                if ((TS[0]))
                { ShowM("List zablokowanych nie można przeliczać", "Płace", 0, 2);
                return; }
                if ((TN))
                { ShowM("W archiwalnym miesiącu nie można przeliczać", "Płace", 0, 2);
                return; }
                // When status_data is set, the user must confirm; only a dialog result of 6
                // continues.
                if ((!IsEmpty(TS[1])))
                { z = (ShowM("Czy przeliczyć całą listę płac ?", "Płace", 4, 1));
                    if ((!(z == 6)))
                    return; }
                st = (ToString(T[1]));
                SqlSetCommand(@" SELECT  place.oblicz_listy(:_st::text) ");
                SqlAddParameter("_st", st);
                SqlOpenQuery(1);
                KOM = (ReadSelect(1));
                // A non-empty first column is shown as the function's message, while a null result
                // returns early without refreshing the grid.
                if (((KOM != null) && !IsEmpty(KOM[0])))
                { ShowM(KOM[0], "Płace", 0, 0); }
                else
                {
                    if ((KOM == null))
                    { ShowM("Bład w funkcji obliczającej", "Płace");
                    return; }
                }
                GridRefresh("PN01", T[1]);
                ShowM("Obliczanie zakończone", "Płace");
            }
        }
    }
}
