/*
 * Same confirm-and-call flow using mode 5, refreshing only PS16 afterwards.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.P1.Place
{
    public class BPS16E : AlgorBase
    {
        public void A00()
        {
            z = ShowM("Czy przepisać przelewy do archiwum", "Płace", 4, 1);
            if (z==6)
            {
                st=GridSelRow();
                // The selected row is bound as :st and cast to text.
                SqlSetCommand("select place.przelewy_potrac(5::int,:st::text)");
                SqlAddParameterT("st",st);
                SqlOpenQuery();
                KOM=(object[])ReadSelect();
                GridRefresh("PS16");
                // A non-empty first result column is displayed.
                if (KOM[0]!="")
                {
                    ShowM(KOM[0],"Komunikat",0,2);
                };
            };
        }
    }
}
