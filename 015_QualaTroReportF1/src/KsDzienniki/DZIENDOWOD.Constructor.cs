/*
 * Declares an empty parameterless constructor for the partial ReportBase-derived DZIENDOWOD class.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsDzienniki
{
    public partial class DZIENDOWOD : ReportBase
    {
        /// <summary>
        /// Only the implicit base constructor call runs; nothing else is initialized here.
        /// </summary>
        public DZIENDOWOD()
        {

        }
    }
}
