/*
 * For the current record or the rows selected in grid KR01 or KR02, runs the database function
 * iksys.przelew_add once per id, passing a panel-specific code. Each result is tallied into one of
 * two counters, database notices are shown or cleared, and each row is refreshed. A summary
 * message then reports the two counts.
 */
namespace QualaTro.Algor.F1.Ksiegowosc 
{
    public class BKR01PRZ : AlgorBase
    {
        /// <summary>
        /// Code sent as _zr: "D" for panel KR01, "F" for KR02, empty for any other panel.
        /// </summary>
        private object zr;

        public void A00()
        {
            panel = PanelName();
            // Aborts with a message when another user holds the row lock.
            user = IsRowLocked();
            if (!IsEmpty(user))
            {
                ShowM("Rekord zablokowany przez innego użytkownika!","Komunikat",0,2);
                return;
            }
            R = ReadField("id");
            if (IsEmpty(R[0]))
            {
                return;
            }
            // Continues only when the confirmation dialog returns 6.
            k = ShowM("Czy utworzyć przelew do rejestru przelewów ?","Komunikat",4,1);
            if ((k != 6))
            {
                return;
            }
            if ((panel == "KR01"))
            {
                st = GridSelRow("KR01");
                zr = "D";
            }
            else
            {
                if ((panel == "KR02"))
                {
                    st = GridSelRow("KR02");
                    zr = "F";
                }
                else
                {
                    zr = "";
                }
            }
            // With no grid selection, the current record's id is used alone.
            if (IsEmpty(st))
            {
                st = ToString(R[0]);
            }
            c = ",";
            x = 0;
            y = 0;
            // Selected ids arrive comma-separated, so "12,15" yields two calls.
            TI = SplitToTabl(st, c);
            foreach (var by in TI)
            {
                SqlSetCommand(" SELECT iksys.przelew_add(:_id::int8, :_zr::varchar) ",0);
                SqlAddParameter("_id", by);
                SqlAddParameter("_zr", zr);
                SqlOpenQuery(0,null);
                T = ReadSelect(0);
                // A result of "a" is counted in x, anything else in y.
                if (T[0] == "a") 
                {
                    x = x + 1;
                }
                else 
                {
                    y = y + 1;
                };
                // A notice containing "UWAGA" is shown; otherwise the stored notice is cleared.
                TNOTICE = ReadView("NOTICE2");
                if (Contains(TNOTICE[0], "UWAGA"))
                {
                    ShowM(TNOTICE[0],"Komunikat",0,2);
                }
                else 
                {
                    SaveView(":" + "NOTICE2" ,"");
                };
                GridRefresh(panel,ToInt(by));
            }
            opis = "";
            if ((y > 0))
            {
                // For three ids with one "a" result, y is 2 and x is 1, so both lines appear.
                opis = opis + ("Utworzono " + ToString(y) + " przelew(y) z zaznaczonych rekordów.");
            }
            if ((x > 0))
            {
                opis = opis + ("\n\nNie utworzono " + ToString(x) + " przelew(y) z zaznaczonych rekordów!");
            }
            ShowM(opis,"Komunikat",0,2);
            GridRefreshMyForm("ZR05");
        } // func

    } // class

} // ns
