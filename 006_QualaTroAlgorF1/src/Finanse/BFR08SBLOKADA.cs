/*
 * Toggles whether the selected FR08S grid rows are excluded from a report. It stops when another
 * user holds the row lock, when there are no records, or when the master status is set. Otherwise
 * it asks for confirmation, runs one UPDATE on rb_spec and refreshes the grid.
 */
namespace QualaTro.Algor.F1.Finanse
{
    public class BFR08SBLOKADA : AlgorBase
    {
        public void A00()
        {
            user = IsRowLocked();
            if (!IsEmpty(user))
            {
                ShowM("Rekord zablokowany przez innego użytkownika", "Komunikat", 0, 0);
            }
            else
            {
                il = RecCount();
                if (il > 0)
                {
                    Gr = ReadFieldMaster("status");
                    if (Gr[0])
                    {
                        ShowM("Sprawozdanie zatwierdzone - nie można już wykluczać !", "Komunikat", 0, 2);
                    }
                    else
                    {
                        // T[1] is the current row's status and decides the direction: true means
                        // the rows get excluded, false means they get restored.
                        T = ReadField("id", "status", "bloka");
                        st = GridSelRow("FR08S");
                        // With no grid selection only the current row's id is used, so st always
                        // holds at least one id.
                        if (IsEmpty(st)) st = ToString(T[0]);
                        if (T[1])
                        {
                            opis = "Czy wykluczyć pozycję z zestawienia ?";
                            kolor = 11;
                        }
                        else
                        {
                            opis = "Czy przywrócić wykluczoną pozycję do zestawienia ?";
                            kolor = NULL;
                            // Restoring writes null colour and remarks, clearing the exclusion
                            // marks.
                            _uwagi = NULL;
                        }
                        k = ShowM(opis, "Komunikat", 4, 1);
                        // Nothing changes unless ShowM returns 6.
                        if (k == 6)
                        {
                            if (T[1])
                            {
                                _uwagi = MyInputBox("TextBox", "Podaj przyczynę wykluczenia", "", "");
                                // Excluding needs a reason, and a cancelled or blank input returns
                                // before any SQL runs.
                                if (_uwagi == "Cancel" || IsEmpty(_uwagi)) return;
                            }

                            // The selected ids are joined into the text, not bound as parameters.
                            // The status is set from the current row, so one statement serves both
                            // exclude and restore.
                            s1 = " UPDATE rb_spec set status = " + (T[1] ? "false" : "true") + ", icolor = :_icolor, uwagi = :_uwagi where id in (" + st + ") ";
                            SqlSetCommand(s1);
                            SqlAddParameterT<short>("_icolor", kolor);
                            SqlAddParameterT<string>("_uwagi", _uwagi);
                            SqlOpenDml();
                            // The grid is refreshed with the same ids that were updated.
                            GridRefresh("FR08S", st);
                        }
                    }
                }
            }
        }
    }
}
