using QualaTro.Algor;

namespace QualaTro.Report.F1.KsDzienniki
{
    public partial class DZIENDOWOD : ReportBase
    {
        #region Variablas of Report.

        /// <summary>
        /// All report variables are dynamic, so arithmetic and comparison bind at run time on the
        /// values assigned.
        /// </summary>
        private dynamic i_m;
        private dynamic il_blad;
        private dynamic ma_m;
        private dynamic ma_p;
        private dynamic s_ndowo;
        private dynamic s_nr_rap;
        private dynamic wn_m;
        #endregion
    }
}
