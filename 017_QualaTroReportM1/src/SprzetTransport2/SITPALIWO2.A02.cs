/*
 * Prints two "p02" rows from the shared s_ fields, then zeroes those fields.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.SprzetTransport2
{
    public partial class SITPALIWO2 : ReportBase
    {
        public void A02( )
        {
            DruP( "p02", n_rej, "", n_sit, n_kie, "", s_godz1, "", s_nzuz1, "", "", s_pal1, "",  "", s_pal1b, "" );
            // The second row fills columns left empty in the first, one column to the right of
            // each first-row value.
            DruP( "p02", n_rej, "", n_sit, n_kie, "",  "", s_km1, "", s_ndod1, "", "", s_prz1,  "",  "", s_prz1b );
            // Reset only after both DruP calls have read the values.
            s_pal1 = 0M;
            s_prz1 = 0M;
            s_pal1b = 0M;
            s_prz1b = 0M;
            s_godz1 = 0M;
            s_km1 = 0M;
            s_nzuz1 = 0M;
            s_ndod1 = 0M;
        }
    }
}
