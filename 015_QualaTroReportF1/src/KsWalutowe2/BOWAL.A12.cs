/*
 * Walks every WALR entry, passing columns 2 to 6 of its row to DruY and setting wn, ma and px
 * before calling A10, then repeats this for the PLN row of PLNR with tag P02, between the p04 and
 * p05 calls.
 */
using QualaTro.Algor;
namespace QualaTro.Report.F1.KsWalutowe2
{
    public partial class BOWAL : ReportBase
    {

        //---------------------rapId = 12------------------------------------------
        public void A12()
        {
            DruP(new string[] { "p04", "", "", "", "", "", "" });

            r = DTVCount("WALR");

            // Keys are read by 1-based position, so a count of zero skips the loop.
            for (int q = 1; q <= r; q++)
            {
                KeyV = DTVReadKeyV("WALR", q);
                t = DTVTabl("WALR", KeyV);

                il_linii = DruY("p01", t[2], t[3], t[4], t[5], t[6]);
                // A10 takes no arguments, so these fields are reassigned before every call.
                wn = t[5];
                ma = t[6];
                px = "P01";
                A10();
            }

            DTVDru("PLNR", "p02", "tp");
            wn = DTVRead("PLNR", "PLN", 5);
            ma = DTVRead("PLNR", "PLN", 6);
            px = "P02";
            A10();

            DruP(new string[] { "p05", "", "", "", "", "", "", "", "", "", "", "", "" });
            // Set only after the closing p05 call.
            kon_rap = "Koniec raportu";
        }
    }
}
