/*
 * Passes four pending amounts to DruP, then adds each one into its running total and resets it to
 * zero.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsWalutowe4
{
    public partial class PORTFEL205 : ReportBase
    {
        public void A12()
        {
            DruP("w01", kon, wal, naz,  fif_w0, fif_z0, bil_w0, bil_z0);
            // This runs after DruP so that DruP gets the amounts before they are cleared.
            fif_z = fif_z + fif_z0;
            fif_z0 = 0m;
            fif_w = fif_w + fif_w0;
            fif_w0 = 0m;
            bil_z = bil_z + bil_z0;
            bil_z0 = 0m;
            bil_w = bil_w + bil_w0;
            bil_w0 = 0m;
    }
}
}
