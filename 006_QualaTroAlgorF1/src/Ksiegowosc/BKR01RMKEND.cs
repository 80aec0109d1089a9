/*
 * Sets the month and year when the lock ends for chosen rows of ks_rozlokres_def. A00 checks that
 * records exist and that the current row is not locked by another user. It then takes the
 * selection of the grid matching the active panel, or the current row's id, and asks for
 * confirmation. Next it offers month and year combo boxes filled from iksys.sl_literalny. It runs
 * the UPDATE and refreshes all three grids only when both values are chosen.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace QualaTro.Algor.F1.Ksiegowosc {
    public class BKR01RMKEND : AlgorBase {
        public void A00() {
            il = RecCount();
            if (il > 0) {
                panel = PanelName();
                user = IsRowLocked();
                if (!IsEmpty(user)) {
                    ShowM("Rekord zablokowany przez innego użytkownika!", "Komunikat", 0, 2);
                    return;
                }
                if (panel == "KR01RMK") st = GridSelRow("KR01RMK");
                else if (panel == "ZAR01ROZLOKR") st = GridSelRow("ZAR01ROZLOKR");
                else if (panel == "ZR08RMK") st = GridSelRow("ZR08RMK");

                // When no grid gave a selection, the id field of the current record is used
                // instead.
                if (IsEmpty(st)) {
                    T = (object[])ReadField(new string[] { "id" });
                    st = ToString(T[0]);
                }

                y = ShowM("Czy uzupełnić miesiąc i rok blokady dla zaznaczonych rekordów ?", "Komunikat", 4, 1);

                if (y == 6) {
                    def = ToString("", null) + "|@|" + ToString("", null);
                    // Each query adds a null row sorted first, so an empty choice is offered; a
                    // blank month or year aborts the operation below.
                    sel1 = "select wartosc::smallint as v, opis as k from iksys.sl_literalny where kods='MC' union select null::smallint as v, null as k order by v NULLS FIRST";
                    sel2 = "select wartosc::smallint as v, wartosc as k from iksys.sl_literalny where kods='ROK' union select null::smallint as v, null as k order by v desc NULLS FIRST";
                    sel = sel1 + " |@| " + sel2;

                    KmC = MyInputBox("ComboBox|@|ComboBox", "Miesiąc blokady|@|Rok blokady", def, sel);

                    c = "|@|";
                    if (KmC != "Cancel") {
                        KmC = Replace(KmC, c, "«");
                        // TKmC[0] holds the month and TKmC[1] the year, in the order the combo
                        // boxes were defined.
                        TKmC = SplitToTabl(KmC, "«");
                    }
                    if (KmC != "Cancel" && !IsEmpty(TKmC[0]) && !IsEmpty(TKmC[1])) {
                        // st is concatenated into the SQL text, so only digits, whitespace and
                        // commas are accepted, e.g. "12, 15,20"; anything else aborts.
                        if (!Regex.IsMatch(Convert.ToString(st), @"^[\d\s,]+$")) {
                            ShowM("Operacja przerwana", "Komunikat", 0, 0);
                            return;
                        }
                        s1 = @" 
            			UPDATE ks_rozlokres_def SET mckal_end = :_mckal_end, rokkal_end = :_rokkal_end WHERE id IN (" + st + @")
                        ";
                        SqlSetCommand(s1);
                        SqlAddParameterT<short>("_mckal_end", TKmC[0]);
                        SqlAddParameterT<short>("_rokkal_end", TKmC[1]);
                        SqlOpenDml();

                        // All three grids are refreshed because any of them may show the updated
                        // rows.
                        GridRefreshMyForm("KR01RMK");
                        GridRefreshMyForm("ZAR01ROZLOKR");
                        GridRefreshMyForm("ZR08RMK");
                    }
                    else {
                        ShowM("Operacja przerwana", "Komunikat", 0, 0);
                        return;
                    }
                }
            }
        }

        public BKR01RMKEND() {
        }
    }
}
