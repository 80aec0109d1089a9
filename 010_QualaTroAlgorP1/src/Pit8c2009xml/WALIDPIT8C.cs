/*
 * When records exist and the user confirms, reads a contractor-number filter and a declaration
 * number (0 regular, 1 correction), then runs PIT8CXML9 with waliduj on and save off.
 */
using Ax = QualaTro.Algor;

namespace QualaTro.Algor.P1.Pit8c2009xml
{
	// Algor

	public class WALIDPIT8C: Ax.AlgorBase
	{
		// $block = Code

		public void A00()
		{
			il = RecCount();
			if ( il > 0 )
			{
				k = ShowM( "Czy chcesz testować - walidować deklaracje PIT 8C ?", "XML", 4, 1 );
				if ( k == 6 )
				{
					lp = 0;
					lp_p = 0;
					nrkontr = "";
					// A reply of exactly "Cancel" ends without running anything; an empty reply is
					// accepted.
					nrkontr = MyInputBox( "TextBox", "Wprowadź nr kontrahenta \nnp. ^12345|^34567|^56789 lub puste ", nrkontr, "" );
					if ( nrkontr == "Cancel" )
						return;
					korekta = "";
					korekta = MyInputBox( "TextBox", "Wprowadź numer deklaracji \n(0-zwykła, 1-korekta) lub puste ", korekta, "" );
					if ( korekta == "Cancel" )
						return;
					// Both flags are set just before RunAlgor so they hold while PIT8CXML9 runs.
					waliduj = true;
					save = false;
					RunAlgor( "PIT8CXML9" );
					// "Walidacja deklaracji jest zakończona."
					ShowM( @"Walidacja deklaracji jest zakończona.", "" );
				}
			}
			return;
		}
	}
}
