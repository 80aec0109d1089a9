/*
 * Opens the user documentation PDF that matches the current form's name. It looks under a
 * dokumentacja folder below the path returned by GetPath("EdPrimoPath"). A single method switches
 * on nazFormatki, builds one or two candidate file names, checks them with ExistsFile and passes
 * the first one found to OpenFile. Where two names are built, the spelling without Polish
 * diacritics is tried before the one with them. If no candidate exists, ShowM reports the missing
 * file, and a form name with no matching case does nothing.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.A1.Administracja
{
	public class BSTDHELP : AlgorBase
	{
		public void A00()
		{
			// The base path is read again on every call, so a changed setting takes effect the
			// next time help is opened.
			aaa = GetPath("EdPrimoPath");
			// Both path fields are cleared first, so after a call they hold only the matched
			// case's candidates, or empty strings when no case matches.
			sciezka=sciezka1="";
			// Matching is exact string equality, so case, spaces and diacritics in nazFormatki
			// must match a label exactly or nothing opens.
			switch(nazFormatki)
			{
				case "Księgowość":
				// No separator is inserted between aaa and the relative name, so the result is a
				// file inside dokumentacja only when aaa already ends with a backslash.
				sciezka = aaa + @"dokumentacja\2.KSIĘGOWOŚĆ.pdf";
				sciezka1 = aaa + @"dokumentacja\2.KSIEGOWOSC.pdf";
				// The transliterated name is checked first, so a folder holding both spellings
				// opens this one; the break inside the if ends the case without reaching the
				// fallback.
				if (ExistsFile(sciezka1))
				{
					OpenFile(sciezka1);
					break;
				}
				else
				{
					// Fallback to the diacritic spelling, used only when the transliterated file
					// is absent.
					if (ExistsFile(sciezka))
					{
						OpenFile(sciezka);
					}
					else
					{
						// The Polish message says the documentation file was not found and asks
						// the user to contact support; every case shows the same text.
						ShowM("Nie znaleziono pliku z dokumentacją. Skontaktuj się z serwisem.");
					}
					break;
				}
				// Bank uses the same accounting document as Księgowość, with the same two-name
				// lookup.
				case "Bank":
				sciezka = aaa + @"dokumentacja\2.KSIĘGOWOŚĆ.pdf";
				sciezka1 = aaa + @"dokumentacja\2.KSIEGOWOSC.pdf";
				if (ExistsFile(sciezka1))
				{
					OpenFile(sciezka1);
					break;
				}
				else
				{
					if (ExistsFile(sciezka))
					{
						OpenFile(sciezka);
					}
					else
					{
						ShowM("Nie znaleziono pliku z dokumentacją. Skontaktuj się z serwisem.");
					}
					break;
				}
				// Kasa likewise opens the accounting document rather than a file of its own.
				case "Kasa":
				sciezka = aaa + @"dokumentacja\2.KSIĘGOWOŚĆ.pdf";
				sciezka1 = aaa + @"dokumentacja\2.KSIEGOWOSC.pdf";
				if (ExistsFile(sciezka1))
				{
					OpenFile(sciezka1);
					break;
				}
				else
				{
					if (ExistsFile(sciezka))
					{
						OpenFile(sciezka);
					}
					else
					{
						ShowM("Nie znaleziono pliku z dokumentacją. Skontaktuj się z serwisem.");
					}
					break;
				}
				// Only one spelling is built here, so there is no fallback and sciezka1 stays
				// empty.
				case "Finanse":
				sciezka = aaa + @"dokumentacja\3.FINANSE.pdf";
				if (ExistsFile(sciezka))
				{
					OpenFile(sciezka);
				}
				else
				{
					ShowM("Nie znaleziono pliku z dokumentacją. Skontaktuj się z serwisem.");
				}
				break;
				case "Zakup":
				sciezka = aaa + @"dokumentacja\4.ZAKUP.pdf";
				if (ExistsFile(sciezka))
				{
					OpenFile(sciezka);
				}
				else
				{
					ShowM("Nie znaleziono pliku z dokumentacją. Skontaktuj się z serwisem.");
				}
				break;
				case "Magazyn":
				sciezka = aaa + @"dokumentacja\5.MAGAZYN.pdf";
				if (ExistsFile(sciezka))
				{
					OpenFile(sciezka);
				}
				else
				{
					ShowM("Nie znaleziono pliku z dokumentacją. Skontaktuj się z serwisem.");
				}
				break;
				case "Sprzedaż":
				sciezka = aaa + @"dokumentacja\6.SPRZEDAŻ.pdf";
				sciezka1 = aaa + @"dokumentacja\6.SPRZEDAZ.pdf";
				if (ExistsFile(sciezka1))
				{
					OpenFile(sciezka1);
					break;
				}
				else
				{
					if (ExistsFile(sciezka))
					{
						OpenFile(sciezka);
					}
					else
					{
						ShowM("Nie znaleziono pliku z dokumentacją. Skontaktuj się z serwisem.");
					}
					break;
				}
				case "Wyposażenie":
				sciezka = aaa + @"dokumentacja\7.WYPOSAŻENIE.pdf";
				sciezka1 = aaa + @"dokumentacja\7.WYPOSAZENIE.pdf";
				if (ExistsFile(sciezka1))
				{
					OpenFile(sciezka1);
					break;
				}
				else
				{
					if (ExistsFile(sciezka))
					{
						OpenFile(sciezka);
					}
					else
					{
						ShowM("Nie znaleziono pliku z dokumentacją. Skontaktuj się z serwisem.");
					}
					break;
				}
				case "Środki trwałe":
				sciezka = aaa + @"dokumentacja\8.ŚRODKI TRWAŁE.pdf";
				sciezka1 = aaa + @"dokumentacja\8.SRODKI TRWALE.pdf";
				if (ExistsFile(sciezka1))
				{
					OpenFile(sciezka1);
					break;
				}
				else
				{
					if (ExistsFile(sciezka))
					{
						OpenFile(sciezka);
					}
					else
					{
						ShowM("Nie znaleziono pliku z dokumentacją. Skontaktuj się z serwisem.");
					}
					break;
				}
				case "Budżetowanie":
				sciezka = aaa + @"dokumentacja\9.BUDŻETOWANIE.pdf";
				sciezka1 = aaa + @"dokumentacja\9.BUDZETOWANIE.pdf";
				if (ExistsFile(sciezka1))
				{
					OpenFile(sciezka1);
					break;
				}
				else
				{
					if (ExistsFile(sciezka))
					{
						OpenFile(sciezka);
					}
					else
					{
						ShowM("Nie znaleziono pliku z dokumentacją. Skontaktuj się z serwisem.");
					}
					break;
				}
				case "Zamówienia":
				sciezka = aaa + @"dokumentacja\10.ZAMÓWIENIA.pdf";
				sciezka1 = aaa + @"dokumentacja\10.ZAMOWIENIA.pdf";
				if (ExistsFile(sciezka1))
				{
					OpenFile(sciezka1);
					break;
				}
				else
				{
					if (ExistsFile(sciezka))
					{
						OpenFile(sciezka);
					}
					else
					{
						ShowM("Nie znaleziono pliku z dokumentacją. Skontaktuj się z serwisem.");
					}
					break;
				}
				case "Narzędziownia":
				sciezka = aaa + @"dokumentacja\11.NARZĘDZIOWNIA.pdf";
				sciezka1 = aaa + @"dokumentacja\11.NARZEDZIOWNIA.pdf";
				if (ExistsFile(sciezka1))
				{
					OpenFile(sciezka1);
					break;
				}
				else
				{
					if (ExistsFile(sciezka))
					{
						OpenFile(sciezka);
					}
					else
					{
						ShowM("Nie znaleziono pliku z dokumentacją. Skontaktuj się z serwisem.");
					}
					break;
				}
				case "Sprzęt i Transport":
				sciezka = aaa + @"dokumentacja\12.SPRZĘT_I_TRANSPORT.pdf";
				sciezka1 = aaa + @"dokumentacja\12.SPRZET_I_TRANSPORT.pdf";
				if (ExistsFile(sciezka1))
				{
					OpenFile(sciezka1);
					break;
				}
				else
				{
					if (ExistsFile(sciezka))
					{
						OpenFile(sciezka);
					}
					else
					{
						ShowM("Nie znaleziono pliku z dokumentacją. Skontaktuj się z serwisem.");
					}
					break;
				}
				// Sekretariat and Kadry also use a single file name with no alternative spelling.
				case "Sekretariat":
				sciezka = aaa + @"dokumentacja\13.SEKRETARIAT.pdf";
				if (ExistsFile(sciezka))
				{
					OpenFile(sciezka);
				}
				else
				{
					ShowM("Nie znaleziono pliku z dokumentacją. Skontaktuj się z serwisem.");
				}
				break;
				case "Kadry":
				sciezka = aaa + @"dokumentacja\14.KADRY.pdf";
				if (ExistsFile(sciezka))
				{
					OpenFile(sciezka);
				}
				else
				{
					ShowM("Nie znaleziono pliku z dokumentacją. Skontaktuj się z serwisem.");
				}
				break;
				// Last case; any form name not listed falls out of the switch without opening a
				// file or showing a message.
				case "Płace":
				sciezka = aaa + @"dokumentacja\15.PŁACE.pdf";
				sciezka1 = aaa + @"dokumentacja\15.PLACE.pdf";
				if (ExistsFile(sciezka1))
				{
					OpenFile(sciezka1);
					break;
				}
				else
				{
					if (ExistsFile(sciezka))
					{
						OpenFile(sciezka);
					}
					else
					{
						ShowM("Nie znaleziono pliku z dokumentacją. Skontaktuj się z serwisem.");
					}
					break;
				}
			}
		}

	}
}
