/*
 * Copies rows of ks_rozlokres_def through replic.copy_record and gives each copy a new installment
 * schedule typed in by the user. A00 checks the row lock, takes the selected ids from whichever of
 * three grids is active, and asks for confirmation. It then collects five values in one input box,
 * splits the answer, and binds the values as typed SQL parameters. After the statement runs, all
 * three grids are refreshed.
 */
using QualaTro.Algor;
using System.Windows.Forms;

namespace QualaTro.Algor.F1.Ksiegowosc
{
    public class BKR01RMKCOPY : AlgorBase
    {
        public void A00()
        {
            // Nothing happens when the current view holds no records.
            il = RecCount();
            if (il > 0)
            {
                panel = PanelName();
                user  = IsRowLocked();
                if (!IsEmpty(user))
                {
                    ShowM("Rekord zablokowany przez innego użytkownika!","Komunikat",MessageBoxButtons.OK,2);
                    return;
                }
                // Any other panel name leaves st as it was.
                if (panel== "KR01RMK")
                    st = GridSelRow("KR01RMK");
                else if (panel== "ZAR01ROZLOKR")
                    st = GridSelRow("ZAR01ROZLOKR");
                else if (panel== "ZR08RMK")
                    st= GridSelRow("ZR08RMK");
                // With no grid selection, only the current record's id is copied.
                if (IsEmpty(st))
                {
                    T  =        ReadField("id");
                    st =        ToString(T[0]);
                }
                y = ShowM("Czy skopiować zaznaczone rekordy ?", "Komunikat", MessageBoxButtons.YesNo, 1);
                if (y == (int)DialogResult.Yes)
                {
                    // Five empty defaults, one per input field, joined by the same |@| separator
                    // the input box uses.
                    def  = ToString("", null)+"|@|"+ToString("", null)+"|@|"+ToString("", null)+"|@|"+ToString("", null)+"|@|"+ToString("", null);
                    sel1 = "select wartosc::smallint as v, opis as k from iksys.sl_literalny where kods='MC' union select null::smallint as v, null as k order by v NULLS FIRST";
                    sel2 = "select wartosc::smallint as v, wartosc as k from iksys.sl_literalny where kods='ROK' union select null::smallint as v, null as k order by v desc NULLS FIRST";
                    // Only the third and fourth fields (the combo boxes) get a query. The unioned
                    // null row sorts first, so an empty choice heads each list.
                    sel  = " |@| |@|"+sel1+" |@| "+sel2+" |@| ";
                    KmC  = MyInputBox("Currency|@|Currency|@|ComboBox|@|ComboBox|@|Currency", "Kwota|@|Ilość rat|@|Miesiąc pierwszej raty|@|Rok pierwszej raty|@|Częstotliwość rat", def, sel);
                    c    = "|@|";
                    if (KmC!=@"Cancel")
                    {
                        // Swapping the three-character separator for « lets the split use a single
                        // character. TKmC[0..4] then hold amount, installment count, first month,
                        // first year and frequency.
                        KmC  = Replace(KmC, c, @"«");
                        TKmC = SplitToTabl(KmC, @"«");
                    }
                    if (KmC==@"Cancel")
                    {
                        ShowM("Operacja przerwana","Komunikat",MessageBoxButtons.OK,0);
                        return;
                    }
                    // The installment amount is computed in SQL as amount divided by count, so
                    // 1200 over 12 rats gives 100. The end month and year are set to empty
                    // strings.
                    s1 = "\n            \t\t\t"+ "select replic.copy_record('ks_rozlokres_def'::character varying, id, array['kwota_start','liczba_rat','kwota_rat','mckal_start','rokkal_start','tryb_odpisow','rokkal_end','mckal_end']::character varying[], array[:_kwota_start,:_liczba_rat,(:_kwota_start/:_liczba_rat),:_mckal_start,:_rokkal_start,:_tryb_odpisow,'','']::character varying[] )"+ "\n            \t\t\tfrom ks_rozlokres_def"+ "\n            \t\t\twhere id in ("+ st+ ")";
                    // If any of the five values is empty, nothing is copied and no message is
                    // shown.
                    if (!IsEmpty(TKmC[0]) && !IsEmpty(TKmC[1]) && !IsEmpty(TKmC[2]) && !IsEmpty(TKmC[3]) && !IsEmpty(TKmC[4]))
                    {
                        SqlSetCommand(s1);
                        SqlAddParameterT<decimal>("_kwota_start", TKmC[0]);
                        SqlAddParameterT<short>("_liczba_rat", TKmC[1]);
                        SqlAddParameterT<short>("_mckal_start", TKmC[2]);
                        SqlAddParameterT<short>("_rokkal_start", TKmC[3]);
                        SqlAddParameterT<short>("_tryb_odpisow", TKmC[4]);
                        SqlOpenDml();
                        // All three grids are refreshed, whichever one was active.
                        GridRefreshMyForm("KR01RMK");
                        GridRefreshMyForm("ZAR01ROZLOKR");
                        GridRefreshMyForm("ZR08RMK");
                    }
                }
            }
        }
    }
}
