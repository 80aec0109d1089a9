/*
 * Passes the six t_ind totals to DruP, adds each into the matching t_mag slot, then resets t_ind
 * for the next group.
 */
namespace QualaTro.Report.M1.MgObroty
{
    using QualaTro.Algor;
	
    public partial class MGOBROTYIND: ReportBase
    {
		public void A02()
		{
DruP("p03", "", "Razem indeks:", indek, "", "",t_ind[0],t_ind[1],t_ind[2],t_ind[3],t_ind[4],t_ind[5]);
// This must run before the reset below, or these totals would never reach t_mag.
t_mag[0] = t_mag[0] + t_ind[0];
t_mag[1] = t_mag[1] + t_ind[1];
t_mag[2] = t_mag[2] + t_ind[2];
t_mag[3] = t_mag[3] + t_ind[3];
t_mag[4] = t_mag[4] + t_ind[4];
t_mag[5] = t_mag[5] + t_ind[5];
t_ind = Tabl(0.00M,0.00M,0.00M,0.00M,0.00M,0.00M);
druk = 1;

		}
    }
}
