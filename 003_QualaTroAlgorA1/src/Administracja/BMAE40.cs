/*
 * Checks that the connected PostgreSQL server's port setting is 5432, then asks for confirmation
 * and a table group (plus a report symbol for group 10). It passes that choice with the Odszyfruj
 * result to iksys.aktualizacje_tabel_wody_seryjne, stopping early on a wrong port, a declined
 * prompt, or cancelled or empty input.
 */
namespace QualaTro.Algor.A1.Administracja
{
	using QualaTro.Algor;

	public class BMAE40 : AlgorBase
	{
		public void A00()
		{
			SqlSetCommand(" select setting='5432' from pg_settings where name='port' ");
			SqlOpenQuery();
			T = ReadSelect();
			// The query yields one boolean: true only when the port setting is exactly '5432'.
			if (T[0] == false)
			{
				ShowM("Na tej bazie nie można uruchamiać funckji\n To nie jest NORDA", "Administracja");
			}
			else
			{
				k = ShowM("Czy chcesz przekopiować tabele na bazy NORDA ?", "Administracja", 4, 1);
				// Only a return value of 6 from ShowM continues.
				if (k == 6)
				{
					x = "0";
					x = MyInputBox("ComboBox", "Wybierz tabele które chcesz skopiować uprawnienia", x, "select 1 as v,'Dekretacja rejestrów (dekre)' as k union select 2 as v,'Plan kont i analityki'  as k  union select 3 as v,'Deklaracja VAT' as k  union select 4 as v,'Tabela wpx_fiansowanie' as k union select 5 as v,'Tabela wpx_projekty' as k union select 6 as v,'Dekretacja płac' as k union select 7 as v, 'Deklaracja sprawozdań RB-N i RB-Z' as k union select 10 as v,'Raporty wyników' as k  union  select 11 as v,'Tabela zamknięcie roku' as k union select 12 as  v,'Różnice kursowe'  as k order by 1");
					if (x == "Cancel" || IsEmpty(x))
					{
						return;
					}
					w = ToString(x);
					// Group 10 also needs a symbol, so entering AB sends "10:AB" as _tab.
					if (x == "10")
					{
						w = "";
						w = MyInputBox("TextBox", "Wpisz dwuznakowy symbol raportu - DUŻE LITERY", w, "");
						if (w == "Cancel" || IsEmpty(w))
						{
							return;
						}
						w = "10:" + w;
					}
					// x2 is sent as the _con parameter.
					x2 = Odszyfruj("48CA44BE90C16B617FCE48008FC563613780BD6C38D95A49F7226F54A29A46D89F2971EA7F717B06F0D6BEE9DB268F2B407D36742C9F5A381229880BCBFF8BFA26FA4B6BA916BB68009FC4DA97D7B069AC4B1A97CC70CE7FD2D9744282B5A50B");
					SqlSetCommand(" SELECT iksys.aktualizacje_tabel_wody_seryjne(:_tab::text,:_con::text) ");
					SqlAddParameterT<string>("_tab", w);
					SqlAddParameterT<string>("_con", x2);
					SqlOpenDml();
					ShowM("Kopiowanie zakończone", "Administracja");
				}
			}
		}
	}
}
