/*
 * Gives the partial report class MGDOWMAGKONTO, which derives from ReportBase, a public
 * parameterless constructor.
 */
namespace QualaTro.Report.M1.Mg01
{
    using QualaTro.Algor;

    public partial class MGDOWMAGKONTO : ReportBase
    {
        /// <summary>
        /// The body is empty, so construction only runs ReportBase's parameterless constructor.
        /// </summary>
        public MGDOWMAGKONTO()
        {
        }
    }
}
