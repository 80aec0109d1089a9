/*
 * Checks a login form: empty fields stop it with a warning, then SQL compares the entered password
 * with the one stored for the login. A match opens the welder tab with the person's name in place
 * of the login tab; a failure clears the form and names the wrong field.
 */
using System;
using System.Windows.Forms;

using QualaTro.Algor.F1;

namespace QualaTro.Algor.F1.KratyFunkcje
{
	public class BPRL01L : AlgorBase
	{
		 public void A00 ()
		 {
			//
			// RYGLE DO SPRAWDZENIE N LOGOWANIA
			//
			p1 = GetValueC("login");
			p2 = GetValueC("haslo");
			//
			// WALIDACJA DANYCH
			//
			if (p1 == "" && p2 == "") {
				ShowM ("Wpisz 'LOGIN' i 'HASŁO' !!!!", "Produkcja", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			if (p1 == "") {
				ShowM ("Wpisz 'LOGIN' !!!!", "Produkcja", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			if (p2 == "") {
				ShowM ("Wpisz 'HASŁO' !!!!", "Produkcja", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			//
			// SQL-SPRAWDZENIE LOGINU I HASŁA
			//
			SqlSetCommand (" SELECT haslo=:_haslo, nazwisko_imie FROM kraty.kr_pracownicy WHERE login=:_login ");
			SqlAddParameterT <String> ("_haslo", p2);
			SqlAddParameterT <String> ("_login", p1);
			SqlOpenQuery();
			dynamic [] m_o = 
			ReadSelect ();
			// With no matching row, the false, empty-name fallback sends control down the failure
			// path.
			if (IsSelect == false)
				m_o = Tabl (false, "");				
			if (m_o[0])
			{
				SaveView (":PRR04SPAWACZ_OSOBA", m_o[1]);
				CloseTab ("PRL01");
				OpenTab ("PRR04SPAWACZ");
				return;
			}
			SetValue ("PRL01", "login", "");
			SetValue ("PRL01", "haslo", "");
			PanelSetCurrentCell ("PRL01", "login");
			//
			// SPRAWDZENIE POPRAWNOŚCI LOGINU
			//
			if (m_o[1] == "")
			{
				ShowM ("Logowanie anulowane błędny 'LOGIN' !!!!", "Produkcja", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			//
			// LOGIN POPRAWNY BŁĄD W HASLE
			// 
			ShowM ("Logowanie anulowane błędne 'HASŁO' !!!!", "Produkcja", MessageBoxButtons.OK, MessageBoxIcon.Warning);
		 }			
	}
}
