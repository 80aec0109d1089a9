/*
 * Sets up the report: resolves the base path, loads the logo from it, stores the prompt answer in
 * podpisy, runs RunAlgor, resets counters and t2, then sorts into two new tables.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.KratyWysylki
{
    public partial class BPRR06KSPECDRUK2EN : ReportBase
    {
        #region Main

        public void A00()
        {
            TPath = GetPath(0);

            EmfToSpoolStream(TPath + @"kraty_logo.jpg", "LogoEMF");

            podpisy = ShowM("Czy drukować podpisy ?", "Kraty", 4, 1);
            selekcja = true;
            this.RunAlgor(raportShort, 90);

            // These fields are reset after RunAlgor, so any values it left in them are overwritten
            // before sorting.
            lp = 0; x = 0; y = 0; masa_p = 0; idzlec = 0;

            t2 = this.SqlZerujT(t2);

            TOrder = Tabl(0);
            TKumul = Tabl(0);
            this.SqlSorti("t", TOrder, TKumul);
        }
        #endregion
    }
}
