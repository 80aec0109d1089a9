/*
 * A92 calls DruP three times with the key "m01": first alone, then with Linia1, then with Linia2.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.FiNotaodsEuro
{
    public partial class NOTAODSETW : ReportBase
    {
        #region Raport NOTA ODSETKOWA

        public void A92()
        {
            DruP("m01");
            DruP("m01", Linia1);
            DruP("m01", Linia2);
        }
        #endregion
    }
}
