/*
 * Runs a database VACUUM after the user confirms, with progress start and stop calls around the
 * command.
 */
using System.Xml.Serialization;
using System.Data.Odbc;
using QualaTro;

namespace QualaTro.Algor.A1.Administracja
{
    public class PORZV : AlgorBase
    {
        public void A00()
        {
			y = ShowM("Czy chcesz uruchomić VACUUM bazy ?", "Administracja", 4, 1);
			// Any other result does nothing.
			if (y == 6)
			{

				ProgressStart();

				SqlSetCommand("VACUUM");

				SqlOpenDml();

				ShowM("VACUUM bazy zakończono.", "Administracja", 0, 0);

				ProgressStop();
			}
        }
    }
}
