/*
 * Adds five private object-typed fields to the partial SWIADPRACY2 report class, which derives
 * from ReportBase.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrSwiadPracy2
{
    public partial class SWIADPRACY2 : ReportBase
    {
        
        /// <summary>
        /// These fields are typed as object, so code reading them must cast or unbox the stored
        /// values.
        /// </summary>
        private object dangazu;
        private object dend1;
        private object dstart1;
        private object end_u;
        private object SCHEMAT;
        
    }
}
