/*
 * Adds one record through DTVAdd, built from row t, the TBank parts, data_p and counter lp, then
 * sets run to 1 and calls RunAlgor for PLPRZELEW01. When TFirma[10] is "PEC", it first sets
 * nazwa_firmy to fixed text and joins nazwa_odbio from t[9] and t[10].
 */
using QualaTro.Algor;

namespace QualaTro.Algor.BankRenmeVex.BankExpExpmulti
{
        public class PLACEEXPMULTI : AlgorBase
        {
            public void A01()
            {
                in2 = "";
                if (TFirma[10] == "PEC")
                {
                    szczegoly = tyt_p + "|||";
                    in2 = ToString(lp);
                    nazwa_firmy = "DZ. FINANSOWY|||";
                    nazwa_odbio = t[9] + "|" + t[10] + "||";
                    // Amount is t[12] times 100 through ToInt, so 12.5 gives 1250.
                    DTVAdd("P", in2, 110, ToString(data_p), ToInt(t[12] * 100), ToInt(TBank[1]), 0, TBank[0] + TBank[1] + TBank[2], t[14] + t[15] + t[16], nazwa_firmy, nazwa_odbio, 0, ToInt(t[15]), szczegoly, "", "", "51");
                    run = 1;
                    RunAlgor("PLPRZELEW01", 1);
                }
                else
                {
                    // Here nazwa_firmy and nazwa_odbio keep whatever values they already hold.
                    szczegoly = tyt_p + "|||";
                    in2 = ToString(lp);
                    DTVAdd("P", in2, 110, ToString(data_p), ToInt(t[12] * 100), ToInt(TBank[1]), 0, TBank[0] + TBank[1] + TBank[2], t[14] + t[15] + t[16], nazwa_firmy, nazwa_odbio, 0, ToInt(t[15]), szczegoly, "", "", "51");
                    run = 1;
                    RunAlgor("PLPRZELEW01", 1);
                }
            }
        }
}
