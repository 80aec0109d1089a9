/*
 * Prints two summary rows through DruP in style "p16", first "razem strona" from the eight ts
 * values and then "razem narast." from the eight tr values, then zeroes ts. The text columns db,
 * ad and ms are left empty and status is "ok".
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.RozStrukturyCzasowe
{
    public partial class CZASOWEKONTR : ReportBase
    {

        public void A92()
        {
            string styl = "p16";
            dynamic db = "";
            dynamic ad = "";
            dynamic ms = "";
            string status = "ok";
            // Elements 0 to 7 go to DruP in order, so ts must hold at least eight entries.
            dynamic kr = ts[0];
            dynamic wm = ts[1];
            dynamic wp = ts[2];
            dynamic kp = ts[3];
            dynamic mp = ts[4];
            dynamic pp = ts[5];
            dynamic rat = ts[6];
            dynamic ian = ts[7];
            DruP(styl, "razem strona", db, ad, ms, status, kr, wm, wp,
                kp, mp, pp, rat, ian);
            dynamic styl2 = "p16";
            dynamic db2 = "";
            dynamic ad2 = "";
            dynamic ms2 = "";
            string status2 = "ok";
            dynamic kr2 = tr[0];
            dynamic wm2 = tr[1];
            dynamic wp2 = tr[2];
            dynamic kp2 = tr[3];
            dynamic mp2 = tr[4];
            dynamic pp2 = tr[5];
            dynamic rat2 = tr[6];
            dynamic ian2 = tr[7];
            DruP(styl2, "razem narast.", db2, ad2, ms2, status2, kr2,
                wm2, wp2, kp2, mp2, pp2, rat2, ian2);
            // Only ts is reset, so the next call starts ts from zero while tr keeps its values.
            ts = Tabl(0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m);
        }
    }
}
