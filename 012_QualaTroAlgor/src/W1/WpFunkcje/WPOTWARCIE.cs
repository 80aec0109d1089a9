/*
 * Opens the month after confirmation: passes the year and month pairs to wyp.wp_otwarcie_mc, then
 * on success reads the module's new calendar month back, shows it and closes the form.
 */
using QualaTro.Algor;
 
namespace QualaTro.Algor.W1.WpFunkcje
{
    /// <summary>
    /// Wykonanie otwarcia miesiąca
    /// </summary>
    public class WPOTWARCIE : AlgorBase
    {
        public void A00()
        {
            k = ShowM("Czy wykonać otwarcie miesiąca?", "Wyposażenie", 4, 1);
            // Nothing runs unless ShowM returns 6.
            if (k == 6)
            {
                r = rok;
                m = mc;
                rk = rokKal;
                mk = mcKal;
                // Placeholder names must match the SqlAddParameter names below.
                SqlSetCommand(" SELECT wyp.wp_otwarcie_mc(:r::int2, :mc::int2, :rk::int2, :mk::int2) ", 0);
                SqlAddParameter("r", r);
                SqlAddParameter("mc", m);
                SqlAddParameter("rk", rk);
                SqlAddParameter("mk", mk);
                SqlOpenQuery(0, null);
                TW = ReadSelect(0);
                // Any nonzero first result shows the error and leaves the form open.
                if (TW[0] == 0)//ok
                {
                    SqlSetCommand(" SELECT mc_kal, rok_kal FROM iksys.moduly WHERE modul = \'W1\' ", 0);
                    SqlOpenQuery(0, null);
                    TRok = ReadSelect(0);
                    // TRok[0] is mc_kal and TRok[1] is rok_kal, following the SELECT column order.
                    st = this.MiesiacRok(TRok[0], TRok[1]);

                    ShowM("Otwarcie miesiąca zakończone. \n \n Bieżącym miesiącem jest " + st, "Wyposażenie", 0, 0);

                    this.CloseForm();
                }
                else
                {
                    ShowM("Wystąpiły błędy", "Wyposażenie", 0, 2);
                }
            }
        }
    }
}
