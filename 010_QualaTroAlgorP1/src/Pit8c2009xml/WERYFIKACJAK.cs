/*
 * When records exist and the reply code is 6, calls dane.lorrorix_klienci() under a progress
 * indicator.
 */
using Ax = QualaTro.Algor;

namespace QualaTro.Algor.P1.Pit8c2009xml
{
	// Algor

	public class WERYFIKACJAK: Ax.AlgorBase
	{
		// $block = Code

		public void A00()
		{
			il = RecCount();
			if ( il > 0 )
			{
				k = ShowM( "Czy chcesz zweryfikować dane kientów?", "Księgowość", 4 );
				if ( k == 6 )
				{
					ProgressStart();
					SqlSetCommand( "select dane.lorrorix_klienci()" );
					SqlOpenDml();
					// Refreshing after the SQL call lets KS23 show its changes.
					GridRefresh( "KS23" );
					ProgressStop();
				}
			}
			return;
		}
	}
}
