/*
 * Three actions generate transfers from payroll deductions through the database function
 * place.przelewy_potrac, each passing its own mode number (1, 2 or 3) and a text argument. Each
 * asks for confirmation first and does nothing unless the prompt returns 6. After the query, each
 * reloads grid PS16 and shows the first returned value. All of them share the base-class fields z,
 * st and KOM.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.P1.Place
{
    // Wykonanie przelewów z potrąceń
    public class BPS16A1 : AlgorBase
    {
        public void A01()
        {
            z = ShowM("Czy wygenerować przelewy z potrąceń z zaznaczonych list ?", "Płace", 4, 1);

            if (z == 6)
            {
                // Mode 1 works on the rows selected in the grid rather than on a month.
                st = GridSelRow();
                SqlSetCommand("select place.przelewy_potrac(1::int,:st::text)");
                SqlAddParameterT("st", st);
                SqlOpenQuery();
                KOM = (object[])ReadSelect();
                GridRefresh("PS16");
                // A message dialog is shown only when the first value returned is not empty.
                if (KOM[0] != "")
                {
                    ShowM(KOM[0], "Komunikat", 0, 2);
                }

            }
        }

        public void A02()
        {
            _r = ToInt(rokKal);
            _m = ToInt(mcKal);
            
            z = ShowM("Czy wygenerować przelewy z podatku za miesiąc "
                      + MiesiacRok(_m, _r)
                      + " ?", "Płace", 4, 1);

            if (z == 6)
            {

                // Modes 2 and 3 take the year and month joined by a hyphen instead of a row
                // selection.
                st = ToString(rokKal) + "-" + ToString(mcKal);
                SqlSetCommand("select place.przelewy_potrac(2::int,:st::text)");
                SqlAddParameterT("st", st);
                SqlOpenQuery();
                KOM = (object[])ReadSelect();
                GridRefresh("PS16");
                if (KOM[0] != "")
                {
                    ShowM(KOM[0], "Komunikat", 0, 2);
                }
            }


        }



        public void A03()
        {
            _r = ToInt(rokKal);
            _m = ToInt(mcKal);
           

            z = ShowM("Czy wygenerować przelewy z ZUS za miesiąc "
                      + MiesiacRok(_m, _r)
                      + " ?", "Płace", 4, 1);

            if (z == 6)
            {
                st = ToString(rokKal) + "-" + ToString(mcKal);
                // Mode 3 covers ZUS; the steps otherwise match the tax action above.
                SqlSetCommand("select place.przelewy_potrac(3::int,:st::text)");
                SqlAddParameterT("st", st);
                SqlOpenQuery();
                KOM = (object[])ReadSelect();
                GridRefresh("PS16");
                if (KOM[0] != "")
                {
                    ShowM(KOM[0], "Komunikat", 0, 2);
                }
            }


        }

    }
}
