/*
 * Moves costs from the estimate into corrections through produkcja.koszty_korekta after
 * confirmation, shows any message the function returns, then refreshes the PRO00KOREKTY grid.
 */
using System;
using Microsoft.CSharp;
using System.Windows.Forms;
namespace QualaTro.Algor.M1.Produkcja
{
    public class BPRO00KOREKTY: AlgorBase
    {

        public void A00()
        {

            y = ShowM("Czy przenieś koszty z kosztorysu ?", "Komunikat", 4, 1);
            if (y == 6)
            {

                // The id comes from the PRO00 panel, not this form, so the correction applies to
                // the project selected there.
                T = (Object[])ReadFieldPanel("PRO00","id");
                SqlSetCommand(" SELECT produkcja.koszty_korekta(:_id::bigint) ");
                SqlAddParameterT<long>("_id", T[0]);
                SqlOpenQuery();
                KOM = (Object[])ReadSelect(0);
                if (KOM[0] != "")
                {

                    ShowM( KOM[0], "Komunikat", 0, 2);

                }
                // This refresh runs whether or not a message was shown.
                GridRefreshMyForm("PRO00KOREKTY");

            }
         }

    }
}
