/*
 * Gives SIKF06 an empty parameterless constructor, so only the implicit ReportBase parameterless
 * constructor does any setup.
 */
namespace QualaTro.Report.F1.SyreRen
{
    using QualaTro.Algor;

    public partial class SIKF06 : ReportBase
    {
        public SIKF06()
        {
        }
    }
}
