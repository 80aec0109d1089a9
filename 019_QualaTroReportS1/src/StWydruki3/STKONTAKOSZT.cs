using QualaTro.Algor;

namespace QualaTro.Report.S1.StWydruki3
{
    public partial class STKONTAKOSZT : QualaTro.Algor.ReportBase
    {
        #region Zmienne
        /// <summary>
        /// The field is typed as dynamic.
        /// </summary>
        dynamic pl_1;
        #endregion
    }
}
