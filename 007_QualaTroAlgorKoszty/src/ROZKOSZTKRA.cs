/*
 * Asks the user to pick a cost document symbol from a combo box and passes it to ZSDELSD, or
 * passes each of KO0, KO1, KO2, KO3 and KOS when the choice is empty. Cancel aborts, and other
 * symbols are refused with a message.
 */
#pragma warning disable 1591

namespace QualaTro.Algor.Koszty
{
    namespace Kosztykra
    {
        
        public partial class ROZKOSZTKRA : QualaTro.Algor.ReportBase
        {
            public void A40()
            {
                ZSINIT(aaa);
                ZSINIT("id_ks_oddzial", o);
                _sdowo = "";
                // The leading null row, sorted NULLS FIRST, gives the combo box an empty entry for
                // "all"; the regex match also admits longer symbols such as KO10.
                sel = "select null as v, null as k union select sd as v,sd||' '||coalesce(opis,'') as k from sl_sd where typ_velsavik = 'D' and rok = " + _r + " and sd ~ 'KO0|KO1|KO2|KO3|KOS' order by v NULLS FIRST";
                _sdowo = MyInputBox("ComboBox", "Wybierz symbol dowodu do skasowania: \n (pusty-kasowanie wsystkich SD kosztowych)", "", sel);
                // Cancel returns before the grid refresh.
                if (_sdowo == "Cancel")
                {
                    return;
                }

                if (IsEmpty(_sdowo))
                {
                    ProgressStart();
                    ZSDELSD(aaa, "KO0");
                    ZSDELSD(aaa, "KO1");
                    ZSDELSD(aaa, "KO2");
                    ZSDELSD(aaa, "KO3");
                    ZSDELSD(aaa, "KOS");
                    ProgressStop();
                    ShowM("Wszystkie dowody kosztowe zostały skasowane", "Komunikat", 0, 0);
                }
                else
                {
                    y = Trim(_sdowo);
                    // Comma-wrapping makes the match exact: "KO1" gives ",KO1," and is found,
                    // while "KO10" gives ",KO10," and is refused.
                    g = Contains(",KO0,KO1,KO2,KO3,KOS,", "," + y + ",");
                    if (g)
                    {
                        ProgressStart();
                        ZSDELSD(aaa, y);
                        ProgressStop();
                        sm = "Dowody sd = " + y + " zostały skasowane";
                        ShowM(sm, "Komunikat", 0, 0);
                    }
                    else
                    {
                        ShowM("Kasować można tylko dokumenty kosztowe", "Księgowość", 0, 2);
                    }
                }

                // Runs after deletion and after refusal alike.
                GridRefreshForm("Księgowość", "KR01");
            }
        }
    }
}
#pragma warning restore 1591
