/*
 * Declares an empty public parameterless constructor, so only ReportBase's parameterless
 * constructor runs.
 */
using QualaTro.Algor;
namespace QualaTro.Report.B1.Budzetzad
{
    public
    partial class BUDZETZAD02 : ReportBase
    {
        public BUDZETZAD02()
        {
        }
    }
}
