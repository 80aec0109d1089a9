/*
 * For the selected record, generates priced inventory sheets by calling the database function
 * narz.na_asn_c with the record's id, after the user confirms. The group is found from
 * na_arkusze_inw using that id, and generation is refused if the group's roznice_dopisano flag is
 * set or it already has rows in na_roznice_inw_poz. If na_asn_zc already holds rows for the group,
 * a second confirmation is needed before they are regenerated. Grids NI03 and NI03SPEC are
 * refreshed after the call, and the message shown depends on the function's first result column.
 */
using QualaTro.Algor.N1.NaInwentaryzacja;
namespace QualaTro.Algor.N1.NaInwentaryzacja
{
	public class ARKZCENAMI : AlgorBase
	{
		public void A00()
		{
			// With no records there is nothing to read, so the method ends silently.
			il = RecCount();
			if (il > 0)
			{
				TGr = (object[])ReadField("id", "grupa");
				// TGr[0] is the id used in every query below, and TGr[1] only labels the messages;
				// only a return of 6 goes on.
				k = ShowM("Czy wygenerować arkusze spisowe z cenami dla grupy " + TGr[1], "Narzędziownia", 4, 1);
				if (k == 6)
				{
					SqlSetCommand("SELECT roznice_dopisano FROM na_grupy_inw WHERE id = (SELECT id_na_grupy_inw FROM na_arkusze_inw WHERE id = :_id) ");
					SqlAddParameter("_id", TGr[0]);
					SqlOpenQuery();
					DOPISANO = (object[])ReadSelect();
					if (DOPISANO[0])
					{
						ShowM("Generowanie anulowane \n Skreśl najpierw dopisane różnice inwentaryzacyjne dla grupy " + ToString(TGr[1]), "Narzędziownia", 0, 2);
						return;
					}
					// Stops if any difference positions exist for the group.
					SqlSetCommand(" SELECT count(*) FROM na_roznice_inw_poz rip JOIN na_roznice_inw rp ON rp.id = rip.id_na_roznice_inw WHERE id_na_grupy_inw = (SELECT id_na_grupy_inw FROM na_arkusze_inw WHERE id = :id_gr) ");
					SqlAddParameter("id_gr", TGr[0]);
					SqlOpenQuery();
					TR = (object[])ReadSelect();
					if (TR[0] > 0)
					{
						ShowM("Istnieją wygenerowane wcześniej różnice inwentaryzacyjne na grupie " + ToString(TGr[1]) + " \n Przed generowaniem arkuszy z cenami wykasuj najpierw pozycje na różnicach inwentaryzacyjnych", "Narzędziownia", 0, 2);
						return;
					}
					SqlSetCommand(" SELECT count(*) FROM na_asn_zc WHERE id_na_grupy_inw = (SELECT id_na_grupy_inw FROM na_arkusze_inw WHERE id = :id_gr) ");
					SqlAddParameter("id_gr", TGr[0]);
					SqlOpenQuery();
					TIl = (object[])ReadSelect();
					if (TIl[0] > 0)
					{
						// Existing rows in na_asn_zc mean generation already ran.
						p = ShowM("Arkusze już były wygenerowane. Wygenerować ponownie?", "Narzędziownia", 4, 1);
						if (p == 6)
						{
							SqlSetCommand(" SELECT narz.na_asn_c(:idd::BIGINT) ");
							SqlAddParameter("idd", TGr[0]);
							SqlOpenQuery();
							TWynik = (object[])ReadSelect();
							GridRefreshForm("Narzędziownia", "NI03");
							GridRefreshForm("Narzędziownia", "NI03SPEC");
						}
						else
						{
							ShowM("Generowanie przerwane.", "Narzędziownia", 0, 2);
							return;
						}
					}
					else
					{
						SqlSetCommand(" SELECT narz.na_asn_c(:idd::BIGINT) ");
						SqlAddParameter("idd", TGr[0]);
						SqlOpenQuery();
						TWynik = (object[])ReadSelect();
						GridRefreshForm("Narzędziownia", "NI03");
						GridRefreshForm("Narzędziownia", "NI03SPEC");
					}
					// A first result column of 0 means success; any other value shows the error
					// message.
					if (TWynik[0] == 0)
					{
						ShowM("Generowanie zakończone", "Narzędziownia", 0, 0);
						return;
					}
					ShowM("Wystąpiły błędy", "Narzędziownia", 0, 2);
				}
			}
		}
	}
}
