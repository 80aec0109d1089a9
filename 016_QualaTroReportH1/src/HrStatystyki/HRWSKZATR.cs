/*
 * Declares fifteen object-typed fields on HRWSKZATR, a partial report class deriving from
 * ReportBase.
 */
using QualaTro.Algor;


namespace QualaTro.Report.H1.HrStatystyki
{
    public partial class HRWSKZATR : ReportBase
    {
        /// <summary>
        /// Typed as object, so reads need a cast.
        /// </summary>
        object e1;
        object e2;
        object e3;
        object e4;
        object se1;
        object se2;
        object se3;
        object se4;
        object ws2;
        object ws3;
        object ws4;
        object ws5;
        object ws6;
        object ws7;
        object ws8;
    }
}
