/*
 * Declares part of ZOISZL, a ReportBase subclass, supplying only a parameterless constructor.
 */
namespace QualaTro.Report.F1.KsZlZois
{
    //========================================================================
    public partial class ZOISZL : QualaTro.Algor.ReportBase
    //========================================================================
    {
        /// <summary>
        /// Body is empty; only the implicit base parameterless constructor runs.
        /// </summary>
        public ZOISZL() { }
    }
}
