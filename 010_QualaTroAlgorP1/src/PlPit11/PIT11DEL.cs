/*
 * Deletes the current row's PIT-11 declaration from a table chosen by the declaration year, after
 * refusing rows that have a status and asking the user to confirm, then refreshes the panel's
 * grid.
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Algor.P1.PlPit11
{
    public class PIT11DEL : AlgorBase
    {
        public void A00()
        {
            _panel = PanelName();
            il = RecCount();
            if (il > 0)
            {
                TGr = ReadField("id", "status", "pesel", "nazwisko", "imie", "korekta", "rok");
                // A non-empty status marks a sent declaration, which may not be deleted.
                if (!IsEmpty(TGr[1])) { ShowM("Nie można kasować deklaracji, które są wysłane.", "Płace", 0, 2); return; }
                k = ShowM("Czy skasować deklarację " + ToString(TGr[2]) + " " + TGr[3] + " " + TGr[4] + ", wersję " + ToString(TGr[5]) + " ?", "Płace", 4);
                if (k == 6)
                {
                    // Declarations for 2011 and 2012 share one table, so 2012 is routed to
                    // pl_pit11_2011.
                    if ((TGr[6] == 2011) || (TGr[6] == 2012)) TGr[6] = 2011;
                    {
                        s1 = " DELETE FROM pl_pit11_"+":_rok where id = :idd ";
                        // The year goes into the table name by text replacement, since a table
                        // name cannot be a bound parameter.
                        s1 = Replace(s1, ":_rok", Convert.ToInt32(TGr[6]));
                        SqlSetCommand(s1);
                        SqlAddParameter("idd",TGr[0]);
                        SqlOpenDml();
                        GridRefresh(_panel);
                    }
                }
            }
        }
    }
}
