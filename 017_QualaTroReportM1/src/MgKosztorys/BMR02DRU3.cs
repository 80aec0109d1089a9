/*
 * Part of a partial report class deriving from ReportBase, adding one private field.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgKosztorys
{
    public partial class BMR02DRU3 : ReportBase
    {
        private object w12;
    }
}
