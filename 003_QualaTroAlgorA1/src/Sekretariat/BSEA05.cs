
/*
 * After confirmation, runs the secretariat month-opening database function, then reads module A1's
 * calendar month and year back, shows them formatted by MiesiacRok and closes the form.
 */
namespace QualaTro.Algor.A1.Sekretariat
{
    public class BSEA05 : AlgorBase
    {
        public void A00()
        {
            k = ShowM("Czy wykonać otwarcie miesiąca ?", "Sekretariat", 4, 1);
            // Nothing runs unless ShowM returns 6.
            if (k == 6)
            {
                SqlSetCommand(" SELECT iksys.otwarcie_mc_sekretariat() ", 0);
                SqlOpenQuery(0, null);
                ST = ReadSelect(0);
                SqlSetCommand(" SELECT mc_kal, rok_kal FROM iksys.moduly WHERE modul = 'A1' ", 0);
                SqlOpenQuery(0, null);
                TRok = ReadSelect(0);
                st = MiesiacRok(TRok[0], TRok[1]);
                ShowM("Bieżącym miesiącem jest " + st, "Sekretariat", 0, 0);
                CloseForm();
            }
        }
    }
}
