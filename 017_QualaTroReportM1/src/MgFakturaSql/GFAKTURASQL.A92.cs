/*
 * Sends Linia1, then Linia2, to DruP with "m01" when "margines_dol" isn't positive.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgFakturaSql
{
	public partial class GFAKTURASQL : QualaTro.Algor.ReportBase
	{
		public void A92()
		{
			// Zero and negative values both take this branch.
			if ( !( TKlient["margines_dol"] > 0 ) )
			{
				DruP( "m01", Linia1 );
				DruP( "m01", Linia2 );
			}
		}
	}
}
