/*
 * Blocks renaming (A06) and deleting (A11) of a mail folder whose "nazwa" field matches one of six
 * fixed folder names, showing a message and setting result to false; otherwise result is left
 * unchanged.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Security;

namespace QualaTro.Algor.A1.AvAdministracja {
	public class AE28MIVINO : AlgorBase {

		public void A06() {
			T = ReadField(new String [] { "nazwa" });
			// The match is exact and case-sensitive, so "spam" is not blocked.
			if ( ( T [0] == "Odebrane" ) || ( T [0] == "Wysłane" ) || ( T [0] == "Spam" ) || ( T [0] == "Robocze" ) || ( T [0] == "Usunięte" ) || ( T [0] == "Wychodzące" ) ) {
				ShowM ( "Nie można poprawiać nazwy tego katalogu", "Poczta", 0, 3 );
				result = false;
			}
		} // A06

		public void A11() {
			T = ReadField(new String [] { "nazwa" });
			// The same six names as in A06.
			if ( ( T [0] == "Odebrane" ) || ( T [0] == "Wysłane" ) || ( T [0] == "Spam" ) || ( T [0] == "Robocze" ) || ( T [0] == "Usunięte" ) || ( T [0] == "Wychodzące" ) ) {
				ShowM ( "Nie można kasować tego katalogu", "Poczta", 0, 3 );
				result = false;
			}
		} // A11
	} // AE28MIVINO
} // QualaTro.Algor.A1.AvAdministracja
