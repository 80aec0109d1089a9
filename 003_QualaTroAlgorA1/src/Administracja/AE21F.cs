/*
 * Asks for confirmation, then a year and a month, and passes both to the database function
 * iksys.dopisz_renumeracja while a progress indicator runs, then reloads the AE21 grid.
 */
using System.Windows.Forms;
using System.Timers;

using QualaTro.Algor;


namespace QualaTro.Algor.A1.Administracja
{
    public class AE21F : AlgorBase
    {
        public void A00()
        {
            rr = 0;
            mm = 0;
            k = ShowM("Czy dopisać nowych kontrahentów ?", "Administracja", 4, 1);
            // The rest runs only when ShowM returns 6.
            if (k == 6)
            {
                r = MyInputBox("Currency", "Wprowadź rok kalendarzowy", "", "");
                // A Cancel or empty answer here or for the month ends the method before the
                // database call.
                if (r == "Cancel" || IsEmpty(r))
                    return;

                m = MyInputBox("Currency", "Wprowadź miesiąc kalendarzowy", "", "");
                if (m == "Cancel" || IsEmpty(m))
                    return;

                ProgressStart();

                // The SQL casts both values to smallint.
                SqlSetCommand(@" SELECT iksys.dopisz_renumeracja(:r::smallint, :m::smallint)", 0);
                SqlAddParameterT<short>("r", r);
                SqlAddParameterT<short>("m", m);
                SqlOpenDml();
                ProgressStop();
                GridRefresh("AE21");
                ShowM("Dopisanie zakończone", "Administracja", 0, 0);

            }
        }
    }
}
