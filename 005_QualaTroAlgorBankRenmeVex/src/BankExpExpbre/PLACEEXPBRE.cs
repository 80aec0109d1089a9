/*
 * Builds one "P" entry from inherited fields through DTVAdd, then sets run and hands control to
 * the PLPRZELEW01 algorithm.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.BankRenmeVex.BankExpExpbre
{
    public class PLACEEXPBRE : AlgorBase
    {
        public void A01()
        {

            szczegoly = tyt_p + "|||";
            in2 = ToString(lp);
            // t[12] is passed multiplied by 100 as an integer, so 5.5 becomes 550; two later
            // arguments are the sums of TBank[0..2] and t[14..16].
            DTVAdd("P", in2, 110, ToString(data_p),
            ToInt(t[12] * 100), ToInt(TBank[1]), 0, TBank[0] + TBank[1] + TBank[2], t[14] + t[15] + t[16],
            nazwa_firmy, nazwa_odbio, 0, ToInt(t[15]), szczegoly, "", "", "51");

            run = 1;
            RunAlgor("PLPRZELEW01", 1);

        }

    }
}
