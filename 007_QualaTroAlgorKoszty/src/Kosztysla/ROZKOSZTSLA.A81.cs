/*
 * Runs one step labelled KO1 between ProgressStart and ProgressStop. It reads totals through ZSO,
 * then calls ZSWSP and ZSN for each nonzero code found under 901 for groups 502, 503 and 504. It
 * then issues ZSP calls built on the last such code, and finally divides the 507 amount into two
 * parts sent to 5061 and 5062.
 */
using System.Windows.Forms;

using QualaTro.Algor;

namespace QualaTro.Algor.Koszty.Kosztysla
{
    public partial class ROZKOSZTSLA : ReportBase
    {
        public void A81()
        {
            ProgressStart();
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o);
            ZSINIT("sdowo", "KO1");
            ZSINIT("opis", "Koszty pośrednie.");

            x = ZSO("mw", "901", "");
            y502 = ZSO("hw", "502", "");
            y503 = ZSO("hw", "503", "");
            y504 = ZSO("hw", "504", "");
            // Stays "000" when no code in the loop gives a nonzero x1; otherwise it ends as the
            // last matching code.
            zlec0 = "000";
            for (int zlec1 = 1000 ; zlec1 <= 1999; zlec1++)
            {
                // zlec1 has four digits, and Substring is applied from position 1.
                zlec = Substring(zlec1.ToString(), 1);
                x1 = ZSO("mw", "901" + zlec, "");
                if (x1 != 0)
                {
                    zlec0 = zlec;
                    // Passes y502 scaled by this code's share of x; for example, x=200, x1=50 and
                    // y502=80 give 20.
                    ZSWSP(y502 * x1 / x, y502);
                    konto2 = "711" + zlec + "2";
                    ZSN("hw", "502xxxxxx", "", 1, konto2, 2, "5802", true, true);
                    ZSWSP(y503 * x1 / x, y503);
                    konto3 = "711" + zlec + "3";
                    ZSN("hw", "503xxxx", "", 1, konto3, 2, "5803", true, true);
                    ZSWSP(y504 * x1 / x, y504);
                    konto4 = "711" + zlec + "4";
                    ZSN("hw", "504xx", "", 1, konto4, 2, "5804", true, true);
                }
            }
            ZSP("hw", "502xxxxxx", "", 1, "5802", 2, "502xxxxxx999");
            ZSP("hw", "503xxxx", "", 1, "5803", 2, "503xxxx999");
            ZSP("hw", "504xx", "", 1, "5804", 2, "504xx999");
            // Uses zlec0, the last code kept by the loop.
            ZSP("hw", "5802", "", 1, "711" + zlec0 + "2", 2, "5802");
            ZSP("hw", "5803", "", 1, "711" + zlec0 + "3", 2, "5803");
            ZSP("hw", "5804", "", 1, "711" + zlec0 + "4", 2, "5804");
            ll = ZSO("mw", "507", "");
            x1 = ZSO("mm", "7071", "");
            x2 = ZSO("mm", "7072", "");
            l1 = ZSWSP(ll * x1, x1 + x2);
            // Takes the remainder, so l1 plus l2 always equals ll.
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
