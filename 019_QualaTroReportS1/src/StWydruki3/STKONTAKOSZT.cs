using QualaTro.Algor;

namespace QualaTro.Report.S1.StWydruki3
{
    public partial class STKONTAKOSZT : QualaTro.Algor.ReportBase
    {
        #region Zmienne
        /// <summary>
        /// Both fields are typed as object, so readers must cast them.
        /// </summary>
        object lpk;
        object pl_1;
        #endregion
    }
}
