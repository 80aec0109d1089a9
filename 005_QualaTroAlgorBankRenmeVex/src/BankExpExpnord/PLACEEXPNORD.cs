
/*
 * Builds one transfer record from the current row's fields in t, the bank fields in TBank and the
 * shared values lp, data_p and tyt_p, then hands off to the PLPRZELEW01 algorithm. The value in
 * TFirma[10] picks how the sender and recipient texts are built. For "KEF" and "KEZ" they are
 * composed here; for any other value, nazwa_firmy and nazwa_odbio are used as they already stand
 * on the instance.
 */
namespace QualaTro.Algor.BankRenmeVex.BankExpExpnord
{
    public class PLACEEXPNORD: AlgorBase
    {
        #region Metody
        public void A01()
        {
            in2 = "";

            if (TFirma[10] == "KEF")
            {
                nazwa_odbio = (t[9] + "|" + t[10] + "||");
                nazwiskoimie = (t[9] + " " + t[10] + "$");
                // Names longer than 35 characters are cut to their first 34, so a 40-character
                // name becomes 34 characters and loses the trailing "$".
                if (Length(nazwiskoimie) > 35)
                {
                    nazwiskoimie = Substring(nazwiskoimie, 0, 34);
                }
                szczegoly = ("246" + t[19] + "|" + nazwiskoimie + "|" + tyt_p + "|");
                nazwa_firmy = "Przykładowa Firma Spółka Akcyjna||ul. Przykładowa 1|00-001 Miasto";
                in2 = ToString(lp);

                // The amount in t[12] is multiplied by 100 before ToInt, so 12.5 is passed as
                // 1250.
                DTVAdd("P", in2, 110, ToString(data_p), ToInt(t[12] * 100), ToInt(TBank[1]), 0, (TBank[0] + TBank[1] + TBank[2]), (t[14] + t[15] + t[16]), nazwa_firmy, nazwa_odbio, 0, ToInt(t[15]), szczegoly, "", "", "51");

                // run is set to 1 before PLPRZELEW01 starts.
                run = 1;
                RunAlgor("PLPRZELEW01", 1);
            }
            else if (TFirma[10] == "KEZ")
            {
                nazwa_odbio = (t[9] + "|" + t[10] + "||");
                nazwiskoimie = (t[9] + " " + t[10] + "$");
                if (Length(nazwiskoimie) > 35)
                {
                    nazwiskoimie = Substring(nazwiskoimie, 0, 34);
                }
                szczegoly = ("246" + t[19] + "|" + nazwiskoimie + "|" + tyt_p + "|");
                nazwa_firmy = "Przykładowa Firma Spółka z ograniczoną ||odpowiedzialnością ul. Testowa 2|00-002 Miasto";
                in2 = ToString(lp);

                DTVAdd("P", in2, 110, ToString(data_p), ToInt(t[12] * 100), ToInt(TBank[1]), 0, (TBank[0] + TBank[1] + TBank[2]), (t[14] + t[15] + t[16]), nazwa_firmy, nazwa_odbio, 0, ToInt(t[15]), szczegoly, "", "", "51");

                run = 1;
                RunAlgor("PLPRZELEW01", 1);
            }
            else
            {
                // Only the title is filled in here, followed by three empty "|" fields.
                szczegoly = (tyt_p + "|||");
                in2 = ToString(lp);

                DTVAdd("P", in2, 110, ToString(data_p), ToInt(t[12] * 100), 
                    ToInt(TBank[1]), 0, (TBank[0] + TBank[1] + TBank[2]), 
                    (t[14] + t[15] + t[16]), nazwa_firmy, nazwa_odbio, 0, ToInt(t[15]),
                    szczegoly, "", "", "51");

                run = 1;
                RunAlgor("PLPRZELEW01", 1);
            }
        }
        #endregion
    }
}
