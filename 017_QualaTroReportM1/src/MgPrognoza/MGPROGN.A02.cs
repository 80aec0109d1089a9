/*
 * Writes a closing block: steps back one p22 line, prints blank p22 and p02 rows, then the
 * stan_zap total.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgPrognoza
{
    public partial class MGPROGN : QualaTro.Algor.ReportBase
    {
        dynamic stan_zap;

        public void A02()
        {
            LineMove(-1, "p22"); DruP("p22", "", "", "", "", "", ""); DruP("p02");

            // If nothing assigned stan_zap before A02 runs, the field is still null when printed.
            DruP("p02", "", "Razem stan zapasów = ", "", stan_zap);
        }

    }
}
