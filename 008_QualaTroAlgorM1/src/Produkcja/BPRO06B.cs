/*
 * Once the user confirms, calls produkcja.harmonogram_szablon with the id from panel PRO00, stores
 * ReadSelect(0) in KOM and refreshes grid PRO06.
 */
using System;
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.Produkcja
{
    public class BPRO06B : AlgorBase
    {
        public void A00()
        {
            T= ReadFieldPanel("PRO00", "id");
            k= ShowM("Czy przepisać szablon ? ", "Komunikat", 4, 1);
            if (k == 6)
            {
                SqlSetCommand("select produkcja.harmonogram_szablon(:id::bigint)");
                // Bound as Int64 to match the ::bigint cast in the query.
                SqlAddParameterT<Int64>("id", T[0]);
                SqlOpenQuery();
                KOM=ReadSelect(0);
                GridRefresh("PRO06");
            }  

        }

    }
}
