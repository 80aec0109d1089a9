/*
 * When records exist and the reply code is 6, calls dane.lorrorix_gielda() under a progress
 * indicator.
 */
using Ax = QualaTro.Algor;

namespace QualaTro.Algor.P1.Pit8c2009xml
{
	// Algor

	public class WERYFIKACJAG: Ax.AlgorBase
	{
		// $block = Code

		public void A00()
		{
			il = RecCount();
			if ( il > 0 )
			{
				k = ShowM( "Czy chcesz zweryfikować dane z giełdy ?", "Księgowość", 4 );
				if ( k == 6 )
				{
					ProgressStart();
					SqlSetCommand( "select dane.lorrorix_gielda()" );
					SqlOpenDml();
					// Refreshing after the SQL call lets KS25 show its changes.
					GridRefresh( "KS25" );
					ProgressStop();
				}
			}
			return;
		}
	}
}
