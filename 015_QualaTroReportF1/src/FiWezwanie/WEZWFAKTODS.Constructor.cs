/*
 * Gives WEZWFAKTODS an empty parameterless constructor, so only the implicit ReportBase
 * constructor runs.
 */
using QualaTro.Algor;
namespace QualaTro.Report.F1.FiWezwanie
{
    public partial class WEZWFAKTODS:ReportBase

    {
        public WEZWFAKTODS()
        {
        }
    }
}
