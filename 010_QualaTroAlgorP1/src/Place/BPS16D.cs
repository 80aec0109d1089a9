/*
 * After a yes/no prompt, sends the selected grid row to place.przelewy_potrac with mode 4, then
 * refreshes PS16 and the ZR05 form.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.P1.Place
{
    public class BPS16D : AlgorBase
    {
        public void A00()
        {
            z = ShowM("Czy przepisać przelewy do rejestru przelewów", "Płace", 4, 1);
            // Only a reply of 6 runs the call.
            if (z==6)
            {
                st=GridSelRow();
                SqlSetCommand("select place.przelewy_potrac(4::int,:st::text)");
                SqlAddParameterT("st",st);
                SqlOpenQuery();
                KOM=(object[])ReadSelect();
                GridRefresh("PS16");
                GridRefreshMyForm("ZR05");
                // Any non-empty first result column is shown as a message.
                if (KOM[0]!="")
                {
                    ShowM(KOM[0],"Komunikat",0,2);
                };
            };
        }
    }
}
