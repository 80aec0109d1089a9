/*
 * Declares an empty public constructor, so construction depends only on ReportBase's parameterless
 * constructor.
 */
using QualaTro.Algor;


namespace QualaTro.Report.M1.MgInw
{
    public partial class MI04DRU01 : ReportBase
    {
        public MI04DRU01()
        {
        }
    }
}
