/*
 * Builds one payment record of type "P" from fields shared across the partial class, then passes
 * control to the PLPRZELEW01 routine. A01 first derives szczegoly, in2 and a cleaned nazwa_firmy.
 * It then uses the company code in TFirma[10] to choose which argument layout goes to DTVAdd. Only
 * the MEP layout differs; the other branches pass the same values, and WELBELOR replaces the
 * sender name first.
 */
using QualaTro.Algor;
using System.Security;

namespace QualaTro.Algor.BankRenmeVex.BankExpMeritumElixir
{
    public partial class PLACEEXPMERITUM : AlgorBase
    {
        public void A01()
        {
            // The title gets three pipes appended, so a tyt_p of "ABC" becomes "ABC|||". This
            // value is the fourteenth DTVAdd argument in every branch.
            szczegoly = tyt_p + "|||";

            // lp is turned into text once and reused as the second DTVAdd argument in every
            // branch.
            in2 = ToString(lp);
            // Apostrophes are stripped, then ReplaceAsci is given code 34, which in ASCII is the
            // double quote. This cleaning runs before the branch, so the fixed WELBELOR name set
            // below never passes through it.
            nazwa_firmy = Replace(nazwa_firmy, "'", "");
            nazwa_firmy = ReplaceAsci(nazwa_firmy, 34, 0);

            // A code that matches none of the named ones falls through to the last branch, which
            // passes the same arguments as PAR, HOL and SMG.
            if (TFirma[10] == "MEP")
            {
             // Where the other branches pass ToInt(TBank[1]), zeros and ToInt(t[15]), MEP passes
             // empty strings, and it ends without "51". The amount is t[12] scaled by 100, so 12.5
             // becomes 1250.
             DTVAdd(
                "P"
                , in2
                , 110
                , ToString(data_p)
                , ToInt(t[12] * 100)
                , ""
                , ""
                , TBank[0] + TBank[1] + TBank[2]
                , t[14] + t[15] + t[16]
                , nazwa_firmy
                , nazwa_odbio
                , ""
                , ""
                , szczegoly
                , ""
                , ""
                , ""
                , ""
                , ""
                );
            }
            else if (TFirma[10] == "WELBELOR")
            {
                // WELBELOR always sends this fixed sender text, no matter what nazwa_firmy held before.
                // The pipe characters split it into separate lines in the same way as szczegoly.
                nazwa_firmy = "FIRMA PRZYKŁADOWA SPÓŁKA Z OGRANICZONĄ|ODPOWIEDZIALNOŚCIĄ SP. K.|ul. Przykładowa 1|00-000 Miasto";

                // Apart from the overwritten nazwa_firmy, these arguments match the PAR, HOL, SMG
                // and default branches.
                DTVAdd(
                "P"
                , in2
                , 110
                , ToString(data_p)
                , ToInt(t[12] * 100)
                , ToInt(TBank[1])
                , 0
                , TBank[0] + TBank[1] + TBank[2]
                , t[14] + t[15] + t[16]
                , nazwa_firmy
                , nazwa_odbio
                , 0
                , ToInt(t[15])
                , szczegoly
                , ""
                , ""
                , "51"
                );
            }
            else if (TFirma[10] == "PAR")
            {
                DTVAdd(
                "P"
                , in2
                , 110
                , ToString(data_p)
                , ToInt(t[12] * 100)
                , ToInt(TBank[1])
                , 0
                , TBank[0] + TBank[1] + TBank[2]
                , t[14] + t[15] + t[16]
                , nazwa_firmy
                , nazwa_odbio
                , 0
                , ToInt(t[15])
                , szczegoly
                , ""
                , ""
                , "51"
                );
            }
            else if (TFirma[10] == "HOL")
            {
                DTVAdd(
                "P"
                , in2
                , 110
                , ToString(data_p)
                , ToInt(t[12] * 100)
                , ToInt(TBank[1])
                , 0
                , TBank[0] + TBank[1] + TBank[2]
                , t[14] + t[15] + t[16]
                , nazwa_firmy
                , nazwa_odbio
                , 0
                , ToInt(t[15])
                , szczegoly
                , ""
                , ""
                , "51"
                );
            }
            else if (TFirma[10] == "SMG")
            {
                DTVAdd(
                "P"
                , in2
                , 110
                , ToString(data_p)
                , ToInt(t[12] * 100)
                , ToInt(TBank[1])
                , 0
                , TBank[0] + TBank[1] + TBank[2]
                , t[14] + t[15] + t[16]
                , nazwa_firmy
                , nazwa_odbio
                , 0
                , ToInt(t[15])
                , szczegoly
                , ""
                , ""
                , "51"
                );
            }
            else
            {
                DTVAdd(
                "P"
                , in2
                , 110
                , ToString(data_p)
                , ToInt(t[12] * 100)
                , ToInt(TBank[1])
                , 0
                , TBank[0] + TBank[1] + TBank[2]
                , t[14] + t[15] + t[16]
                , nazwa_firmy
                , nazwa_odbio
                , 0
                , ToInt(t[15])
                , szczegoly
                , ""
                , ""
                , "51"
                );
            }

            // run is set to 1 only after exactly one branch has called DTVAdd, so the record is
            // already added when RunAlgor starts PLPRZELEW01.
            run = 1;
            RunAlgor("PLPRZELEW01", 1);
        }
    }
}
