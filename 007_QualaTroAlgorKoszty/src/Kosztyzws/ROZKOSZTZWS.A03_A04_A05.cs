/*
 * A03, A04 and A05 each start with ZSINIT(aaa), set "id_ks_oddzial", "sdowo" and "opis", then
 * issue a fixed series of ZSK, ZSP, ZSN and ZSS calls. A04 and A05 first take totals with ZSO,
 * combine them into ll and lm, and store ZSWSP(ll, lm) in wsp ahead of the ZSN calls that follow.
 * The pz/cpz and pb/cpb keys are set just before some calls and restored to 0 and "--" afterwards,
 * so only the calls between a set and its restore run with those values.
 */
namespace QualaTro.Algor.Koszty.Kosztyzws
{
    using System.Diagnostics.CodeAnalysis;
    using System.Dynamic;
    using QualaTro.Algor.Core;
    using Microsoft.CSharp.RuntimeBinder;

    public partial class ROZKOSZTZWS : ReportBase
    {
        public void A03()
        {
            #region A03
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o);
            ZSINIT("sdowo", "89");
            ZSINIT("opis", "Koszty wspólne");
            // The six ZSK calls differ only in the suffix "10" to "60", which appears in both the
            // third argument and the last account string; for example, "50" gives "531x90050".
            ZSK("mw", "531x900", "10", "mw", "531xyyy", "03", 1, "531xxxx09", 3, "531x90010");
            ZSK("mw", "531x900", "20", "mw", "531xyyy", "03", 1, "531xxxx09", 3, "531x90020");
            ZSK("mw", "531x900", "30", "mw", "531xyyy", "03", 1, "531xxxx09", 3, "531x90030");
            ZSK("mw", "531x900", "40", "mw", "531xyyy", "03", 1, "531xxxx09", 3, "531x90040");
            ZSK("mw", "531x900", "50", "mw", "531xyyy", "03", 1, "531xxxx09", 3, "531x90050");
            ZSK("mw", "531x900", "60", "mw", "531xyyy", "03", 1, "531xxxx09", 3, "531x90060");
            #endregion
        }
        public void A04()
        {
            #region A04
           ////--------przypisanie kosztow zakupu-------
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o);
            ZSINIT("sdowo", "90");
            ZSINIT("opis", "Koszty zakupu");
            // ll is the "sw"/"523" total, and lm is x1 + x2; for example, 600.00 + 400.00 =
            // 1000.00.
            ll = ZSO("sw", "523", "");
            x1 = ZSO("mw", "535.......", "10");
            // The 501 total is taken with pz 9 and cpz "3.", the same values set again before the
            // matching 501 ZSN call.
            ZSINIT("pz", 9); ZSINIT("cpz", "3.");
            x2 = ZSO("mw", "501.......", "11");
            ZSINIT("pz", 0); ZSINIT("cpz", "--");
            lm = x1 + x2;
            wsp = ZSWSP(ll, lm);
            ZSINIT("pz", 9); ZSINIT("cpz", "3.");
            ZSN("mw", "501xxxxxxx", "11", 1, "501xxxxxxx20", 2, "5239", true, false);
            // Restoring 0 and "--" here keeps the 535 ZSN call from running with the 501 settings.
            ZSINIT("pz", 0); ZSINIT("cpz", "--");
            ZSN("mw", "535xxxxxxx", "10", 1, "535xxxxxxx20", 2, "5239", false, true);
            ZSINIT("opis", "k-ty sprzad. dz.bytowa");
            ZSP("mw", "528", "", 1, "76563", 2, "5279");
            ZSP("mm", "721310", "", 1, "726310", 3, "539107");
            ZSP("mm", "721320", "", 1, "726320", 3, "539302");
            ZSP("mm", "721330", "", 1, "726330", 3, "539303");
            ZSP("mm", "721340", "", 1, "726340", 3, "539315");
            ZSP("mm", "721360", "", 1, "726360", 3, "539304");
            ZSP("mm", "721230", "", 1, "726230", 3, "539315");
            ZSP("mm", "721240", "", 1, "726240", 3, "539315");
            ZSP("mm", "721250", "", 1, "726250", 3, "539315");
            ZSP("mm", "721260", "", 1, "726260", 3, "553931");
            ZSP("mm", "721270", "", 1, "726270", 3, "539315");
            ZSP("mm", "721280", "", 1, "726280", 3, "539115");
            ZSP("mm", "7211", "", 1, "7261", 2, "54001099");
            ZSP("mm", "721410", "", 1, "726410", 3, "521369");
            ZSP("mm", "721420", "", 1, "726420", 3, "521365");
            ZSP("mm", "721430", "", 1, "726430", 3, "521368");
            ZSP("mm", "721440", "", 1, "726440", 3, "521379");
            ZSP("mm", "721450", "", 1, "726450", 3, "521320");
            ZSP("mm", "721460", "", 1, "726460", 3, "521366");
            ZSP("mm", "721510", "", 1, "726510", 3, "521569");
            ZSP("mm", "721520", "", 1, "726520", 3, "521565");
            ZSP("mm", "721530", "", 1, "726530", 3, "521568");
            ZSP("mm", "721540", "", 1, "726540", 3, "521579");
            ZSP("mm", "721550", "", 1, "726550", 3, "521520");
            ZSP("mm", "721560", "", 1, "726560", 3, "521566");
            ZSP("mm", "7216", "", 1, "7266", 3, "535790000088");
            ZSP("mm", "721710", "", 1, "726710", 3, "521169");
            ZSP("mm", "721740", "", 1, "726740", 3, "521120");
            ZSP("mm", "721750", "", 1, "726750", 3, "521120");
            ZSP("mm", "721720", "", 1, "726720", 3, "521165");
            ZSP("mm", "721000", "", 1, "726000", 3, "54001099");
            // x1 and x2 are reused for new totals, and x3 = x1 - x2 goes to ZSS; for example,
            // 2500.00 - 700.00 = 1800.00.
            x1 = ZSO("mw", "54001", "");
            x2 = ZSO("mm", "7211", "");
            x3 = x1 - x2;
            ZSS(1, "551308", 2, "54001099", x3);
            // The pb 4 and cpb "(1.|2.|3.|4.|5.|6.)" values are in place only for the "540xx" call
            // and are reset before the "5407x" call.
            ZSINIT("pb", 4); ZSINIT("cpb", "(1.|2.|3.|4.|5.|6.)");
            ZSP("mw", "540xx", "", 1, "521x60", 2, "540xx099");
            ZSINIT("pb", 0); ZSINIT("cpb", "--");
            ZSP("mw", "5407x", "", 1, "551308", 2, "5407x099");
            #endregion
        }
        public void A05()
        {
            #region A05
            //--------przypisanie kosztow zarzadu-------
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o);
            ZSINIT("sdowo", "91");
            ZSINIT("opis", "koszty zarzadu");
            z1 = ZSO("hm", "707", "");
            // For example, z1 = 12345.67 gives 123.4567, which rounds to 123.46.
            z2 = Round(z1 * ToDecimal(0.01), 2);
            x1 = ZSO("hw", "551", "");
            ll = z2;
            lm = ZSO("mw", "535.......", "30");
            wsp = ZSWSP(ll, lm);
            ZSN("mw", "535xxxxxxx", "30", 1, "580xxxxxxx2", 2, "551099", true, true);
            // The second share uses what remains after z2; for example, x1 = 1000.00 and z2 =
            // 123.46 give 876.54, which is compared against the 501 total for "30|40|50".
            ll = x1 - z2;
            ZSINIT("pz", 9); ZSINIT("cpz", "3.");
            lm = ZSO("mw", "501.......", "30|40|50");
            wsp = ZSWSP(ll, lm);
            ZSN("mw", "501xxxxxxx", "30|40|50", 1, "711xxxxxxx2", 2, "551099", true, true);
            // The restore comes only after the 501 ZSN call, so both that call and its ZSO total
            // run with pz 9.
            ZSINIT("pz", 0); ZSINIT("cpz", "--");
            #endregion
        }

	}
}
