/*
 * Copies the selected plan documents from the current period to a target year and month that the
 * user enters, using a database function. It reads the grid selection and asks for confirmation,
 * then prompts for the year and month. The defaults point to the next month. It checks both
 * values, shows the function's reply and refreshes the grid.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.B1.Budzetowanie
{
    public class BDR01BCOPY : AlgorBase
    {
        public void A00()
        {
            _r = rok;
            _m = mc;
            st = GridSelRow();  // pojedynczy
            if (IsEmpty(st))
            {
                ShowM("Nie zaznaczono żadnego rekordu.", "Budżetowanie", 0, 0);
                return;
            }
            k = ShowM("Czy przekopiować wybrane dokumenty planu ?", "Komunikat", 4, 2);
            // Continues only on 6, the Yes result of a Yes/No box; any other answer copies
            // nothing.
            if (k == 6)
            {
                // Rolls over the year for December: with _m = 12 the default year is _r + 1 and
                // the default month is 1.
                rok_t = ToString(_m == 12 ? _r + 1 : _r);
                rok_t = MyInputBox("Currency", "Podaj rok do którego przekopiować dokument(y).", rok_t, "");
                if (rok_t == "Cancel") return;
                if (IsEmpty(rok_t)) return;

                mc_t = MyInputBox("Currency", "Podaj mc do którego przekopiować dokument(y).", ToString(_m == 12 ? 1 : _m + 1), "");
                if (mc_t == "Cancel") return;
                if (IsEmpty(mc_t)) return;
                // A year outside 2016–2060 or a month outside 1–12 exits silently, with no
                // message.
                if (ToInt(rok_t) < 2016)
                {
                    return;
                }
                if (ToInt(rok_t) > 2060)
                {
                    return;
                }
                if (ToInt(mc_t) < 1)
                {
                    return;
                }
                if (ToInt(mc_t) > 12)
                {
                    return;
                }

                SqlSetCommand("select budzet.tortanex_plan_dok_copy(:_rok_f::smallint,:_mc_f::smallint,:_rok_t::smallint,:_mc_t::smallint, :idy::text) ");
                SqlAddParameterT<short>("_rok_f", _r);
                SqlAddParameterT<short>("_mc_f", _m);
                SqlAddParameterT<short>("_rok_t", rok_t);
                SqlAddParameterT<short>("_mc_t", mc_t);
                // The whole grid selection goes to the function as a single text parameter.
                SqlAddParameterT<string>("idy", st);
                SqlOpenQuery();
                TW = (object[])ReadSelect();
                // The first column of the returned row is shown as the result message.
                ShowM(TW[0], "Budżetowanie", 0, 0);
                GridRefresh("DR01B");
            }
        }
    }
}
