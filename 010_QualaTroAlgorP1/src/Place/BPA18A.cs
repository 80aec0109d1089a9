// QualaTro.Algor.P1.Place.BPA18A
// Przeszeregowania

namespace QualaTro.Algor.P1.Place
{
    public class BPA18A : AlgorBase
    {
        /// <summary>
        /// Reads the year and month from the combos and asks for a base amount. It then passes them
        /// to the place.przeszeregowanie database function, shows any message it returns and
        /// refreshes the PA18 grid.
        /// </summary>
        public void A00()
        {
            r1 = ReadCombo("PA08CBROK");
            m1 = ReadCombo("PA08CBMC");
            // A "." in either combo stops with a prompt before any query runs.
            if (r1 == ".")
            {
                ShowM("Wybierz rok", "Płace");
                return;
            }
            r = ToInt(r1);
            if (m1 == ".")
            {
                ShowM("Wybierz miesiąc", "Płace");
                return;
            }
            m = ToInt(m1);
            TN = RMKalArchiw("P1", r, m);
            kwota = decimal.Zero;
            kwota = MyInputBox("Currency", "Podaj kwotę bazową", "", ".");
            // Cancelling or leaving the amount empty ends the method without calling the database.
            if (kwota == "Cancel" || IsEmpty(kwota))
                return;
            SqlSetCommand(@"select place.przeszeregowanie(1::int,:_rok::text,:_mc::text,:_kwota::numeric,null::text,''::text,''::text)", 0);
            SqlAddParameterT<short>("_rok",r);
            SqlAddParameterT<short>("_mc",m);
            SqlAddParameterT<decimal>("_kwota",kwota);
            SqlOpenQuery();
            KOM = ReadSelect();
            // Only a non-empty first returned value is shown to the user.
            if (KOM[0] != "")
                ShowM(KOM[0], "Komunikat", 0, 2);
            // The grid refresh also runs when no message came back.
            GridRefreshMyForm("PA18");
        }
    }
}
