/*
 * A01 adds each call's t[3] to the total s and to "WALUTA" under t[4]; A02 outputs "WALUTA"
 * through "p03", then resets both.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.Delegacje {
  public partial class BHR20CSDRU1 : ReportBase {
    public void A01()
    {
DruP("p02", t[1], t[2], t[3], t[4], t[5]);
DTVAdd("WALUTA", t[4], t[3], "Razem");
s = s + t[3];
wal = t[4];


    }
    public void A02()
    {
tp = Tabl(-1, 3, 2, 1, -1);

DTVDru("WALUTA", "p03", "tp");

// Zeroed so later A01 calls start a fresh total.
s = 0;

DTVRemove("WALUTA");


    }
  }
}
