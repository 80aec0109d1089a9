/*
 * Gives the ReportBase-derived MGSTACJA02 partial class an empty public parameterless constructor.
 */
namespace QualaTro.Report.M1.MgStacjaPaliw
{
    using QualaTro.Algor;


    public partial class MGSTACJA02 : ReportBase
    {
        public MGSTACJA02()
        {
        }
    }
}
