/*
 * Prints a currency-rate block. For each WAL3P key, it fetches the matching WAL3P, WAL3B and WAL3N
 * rows and prints them on p02, p03 and e02. It then passes the WAL3N amounts to A10 through shared
 * fields.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsWalutowe4
{
    public partial class KORBOWAL : ReportBase
    {
        public void A03()
        {
            nazwa_kon = "";
            // Keys are read 1-based up to this count, so with zero rows nothing prints.
            r = DTVCount("WAL3P");

            //Kursy walutowe
            for (int zz = 1; zz <= r; zz++)
            {
                KeyV = DTVReadKeyV("WAL3P", zz);

                dtp = DTVTabl("WAL3P", KeyV);
                dtb = DTVTabl("WAL3B", KeyV);
                dtn = DTVTabl("WAL3N", KeyV);

                DruP("p02", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "",
                    dtp[5], dtp[6], dtp[7], dtp[8], dtp[9]);

                DruP("p03", dtp[2], "", "", dtp[3], "", "", "", "", "", "", "", "", "", "", "", "", "",
                    dtb[5], dtb[6], dtb[7], dtb[8], dtb[9]);

                LineMove(-1, "p02");

                il_linii = DruY("e02", null, null, null, null, null, dtp[4],
                    null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null);

                // DruY returns the number of lines it printed, and e02 is moved only when that is
                // above zero.
                if (il_linii > 0)
                {
                    LineMove(-1, "e02");
                }

                DruP("p03", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "",
                    dtn[5], dtn[6], dtn[7], dtn[8], dtn[9]);

                // A10 takes no arguments, so these fields and px must be set before the call.
                wnw = dtn[6];
                maw = dtn[7];
                wn = dtn[8];
                ma = dtn[9];
                px = "p03";
                A10();
            }

            DTVRemove("WAL3P");
            DTVRemove("WAL3B");
            DTVRemove("WAL3N");
        }
    }
}
