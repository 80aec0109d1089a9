/*
 * For one firm id only, reads the current OR02 record id, fetches two comma-separated column lists
 * for the OR02SPEC grid from the database, and passes them to HideColumnPanel, the first with true
 * and the second with false.
 */
using QualaTro.Algor;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.AvZamowienia
{
    public partial class OR02SPEC : AlgorBase
    {
        public void A44()
        {
            if (idfirm == "WELBELOR")
            {
                TK1 = ReadFieldPanel("OR02", "id");
                // Array elements 1 and 2 of the same function result come back as two columns,
                // later read as TK[0] and TK[1].
                SqlSetCommand(@" SELECT (zam.columny_grid('OR02SPEC'::text,:_id::bigint,null::bigint,null::bigint))[1],(zam.columny_grid('OR02SPEC'::text,:_id::bigint,null::bigint,null::bigint))[2] ");
                SqlAddParameterT<long>("_id", TK1[0]);
                SqlOpenQuery();
                TK = ReadSelect();
                c = ","; TName1 = SplitToTabl(TK[0], c); TName2 = SplitToTabl(TK[1], c);
                HideColumnPanel("OR02SPEC", true, TName1);
                HideColumnPanel("OR02SPEC", false, TName2);
            }
        }
    }
}
