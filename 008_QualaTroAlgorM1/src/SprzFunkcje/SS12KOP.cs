
/*
 * Copies the selected price list under a new name: after the user confirms and enters a name, the
 * database function kopiuj_cennik does the copy and its status decides the message shown.
 */
namespace QualaTro.Algor.M1.SprzFunkcje
{
	#pragma warning disable 1591
public class SS12KOP : AlgorBase
	{
		public void A00()
		{
			// Nothing happens when there are no records.
			il = RecCount();
			if (il > 0)
			{
				TC = ReadField(new string[] { "id", "nazwa" });
				k = ShowM("Czy skopiować cennik " + TC[1] + " na nowy?", "Sprzedaż", 4, 1);
				if (k == 6)
				{
					nazwa = "";
					nazwa = MyInputBox("TextBox", "Wprowadź nazwę nowego cennika.", nazwa, "");
					// A "Cancel" reply or a blank name ends here, before the database is touched.
					if ((nazwa == "Cancel") || IsEmpty(nazwa))
						return;
					SqlSetCommand(" SELECT mg.kopiuj_cennik(:idd::bigint, :naz::text) ");
					SqlAddParameter("idd", TC[0]);
					SqlAddParameter("naz", nazwa);
					SqlOpenQuery(0);
					TW = ReadSelect(0);
					// The first column is a status: "0" means copied, and the SS12 grid is
					// refreshed; "1" means the name is taken; any other value is reported as an
					// error.
					if (TW[0] == "0")
					{
						ShowM("Cennik został skopiowany", "Sprzedaż", 0);
						GridRefresh("SS12");
					}
					else
					{
						if (TW[0] == "1")
						{
							ShowM("Cennik o podanej nazwie już istnieje!", "Sprzedaż", 0, 2);
						}
						else
						{
							ShowM("Wystąpiły błędy", "Sprzedaż", 0, 2);
						}
					}
				}
			}
		}
	}
#pragma warning restore 1591
}
