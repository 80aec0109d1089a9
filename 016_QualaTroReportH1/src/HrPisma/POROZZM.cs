/*
 * Declares part of a partial report class extending ReportBase, holding one object-typed field.
 */
namespace QualaTro.Report.H1.HrPisma
{
    using QualaTro.Algor;

    /// <seealso cref="QualaTro.Algor.ReportBase" />
    public partial class POROZZM : ReportBase
    {
        private object UMOW;
    }
}
