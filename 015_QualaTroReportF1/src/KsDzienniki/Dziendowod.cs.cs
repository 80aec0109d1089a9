using QualaTro.Algor;

namespace QualaTro.Report.F1.KsDzienniki
{
    public partial class DZIENDOWOD : ReportBase
    {
        #region Variablas of Report.

        /// <summary>
        /// All report variables are typed object, so numeric values are boxed and must be cast back
        /// before arithmetic or comparison.
        /// </summary>
        private object i_m;
        private object il_blad;
        private object ma_m;
        private object ma_p;
        private object s_ndowo;
        private object s_nr_rap;
        private object sum_ma;
        private object sum_ma_all;
        private object sum_wn;
        private object sum_wn_all;
        private object wn_m;
        #endregion
    }
}
