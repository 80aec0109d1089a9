/*
 * A04 passes DruP the "p06" row labelled "Razem firma:" with t_fir entries 0 to 5.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgObroty
{
public partial class MGOBROTYIND : ReportBase
{

    public void A04()
    {
        // Four empty strings come before the six t_fir values.
        DruP("p06", "Razem firma:", "", "", "", "", t_fir[0], t_fir[1], t_fir[2], t_fir[3], t_fir[4], t_fir[5]);
    }
}
}
