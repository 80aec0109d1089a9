/*
 * Apportions four cost groups (502, 503, 504, 508) over order codes for branch o, weighting each
 * code by its 901 value against the 901 total read first. ZSP calls then route the 5802–5805
 * groups to the last code found. A final step divides 507 between the 5061 and 5062 groups.
 */
namespace QualaTro.Algor.Koszty.Kosztysla
{
    public partial class ROZKOSZTSLA : QualaTro.Algor.ReportBase
    {
        public void A83()
        {                      //oblicz koszty wytworzenia produktu w podziale na wirtualne konta
            //id_ks_oddzial
            ProgressStart();
            ZSINIT(aaa);

            ZSINIT("id_ks_oddzial", o);
            ZSINIT("sdowo", "KO1");
            ZSINIT("opis", "Koszty pośrednie.");
            // Totals are read once before the loop, so every code's share uses the same base.
            x = ZSO("mw", "901", "");
            y502 = ZSO("hw", "502", "");
            y503 = ZSO("hw", "503", "");
            y504 = ZSO("hw", "504", "");
            y508 = ZSO("hw", "508", "");

            zlec0 = "0000";
            // Starting at 10000 keeps every number five digits long, so the derived codes have a
            // fixed width.
            for (int j1 = 10000; j1 <= 11999; j1++)
            {
                zlec = Substring(ToString(j1, null), 1);
                x1 = ZSO("mw", "901" + zlec, "");
                if (x1 != 0)
                {
                    // Keeps the last code with a nonzero 901 value; it stays "0000" if none
                    // matches.
                    zlec0 = zlec;
                    // Each share is the total scaled by this code's part, e.g. y502 = 1000, x1 =
                    // 25, x = 100 gives 250.
                    ZSWSP(y502 * x1 / x, y502);
                    konto2 = "711" + zlec + "2";
                    ZSN("hw", "502xxxxxx", "", 1, konto2, 2, "5802", true, true);

                    ZSWSP(y503 * x1 / x, y503);
                    konto3 = "711" + zlec + "3";
                    ZSN("hw", "503xxxx", "", 1, konto3, 2, "5803", true, true);

                    ZSWSP(y504 * x1 / x, y504);
                    konto4 = "711" + zlec + "4";
                    ZSN("hw", "504xx", "", 1, konto4, 2, "5804", true, true);

                    ZSWSP(y508 * x1 / x, y508);
                    konto5 = "711" + zlec + "5";
                    ZSN("hw", "508", "", 1, konto5, 2, "5805", true, true);
                }
            }
            ZSP("hw", "502xxxxxx", "", 1, "5802", 2, "502xxxxxx999");
            ZSP("hw", "503xxxx", "", 1, "5803", 2, "503xxxx999");
            ZSP("hw", "504xx", "", 1, "5804", 2, "504xx999");
            ZSP("hw", "508", "", 1, "5805", 2, "508999");

            // These use zlec0, so the 5802–5805 groups go to the 711 accounts of the last matched
            // code.
            ZSP("hw", "5802", "", 1, "711" + zlec0 + "2", 2, "5802");
            ZSP("hw", "5803", "", 1, "711" + zlec0 + "3", 2, "5803");
            ZSP("hw", "5804", "", 1, "711" + zlec0 + "4", 2, "5804");
            ZSP("hw", "5805", "", 1, "711" + zlec0 + "5", 2, "5805");

            ll = ZSO("mw", "507", "");
            x1 = ZSO("mm", "7071", "");
            x2 = ZSO("mm", "7072", "");
            l1 = ZSWSP(ll * x1, x1 + x2);
            // Taking l2 as the remainder makes l1 and l2 always add up to ll.
            l2 = ll - l1;

            x1 = ZSO("mw", "5061..", "...");
            ZSWSP(l1, x1);
            ZSN("mw", "5061xx", "...", 1, "7161xx2", 2, "507999", true, true);

            x2 = ZSO("mw", "5062..", "...");
            ZSWSP(l2, x2);
            ZSN("mw", "5062xx", "...", 1, "7162xx2", 2, "507999", true, true);

            ProgressStop();
        }
    }
}
