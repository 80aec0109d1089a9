namespace QualaTro.Algor.P1.AvKadry {
	using System;
	using QualaTro.Algor;

	public class HR01 : AlgorBase {
		
		public void A00() {
			RunAlgor("PRDZ2", 0);
			this.A03();
		}
		
		public void A03() {
			font = Tabl("Courier New", 10, 0);
			color = "255;0;0";
			TGr = ReadField("id");
			this.SqlSetCommand(" SELECT true FROM pl_komornik k JOIN ka_perso p ON p.id=k.id_ka_perso WHERE d_zakon is null AND p.id=:_ka_perso ", 0);
			// A record with no id yet (new, unsaved) is queried with id 0, so the garnishment flag
			// stays off instead of the query failing on an empty parameter.
			if( IsEmpty(TGr[0]) ) {
				SqlAddParameterT<Int64>("_ka_perso", 0);
			} else {
				SqlAddParameterT<Int64>("_ka_perso", TGr[0]);
			}
			this.SqlOpenQuery(0);
			TKom = ReadSelect(0);
			// The flag is drawn only when an open garnishment row exists (d_zakon null); with no
			// row the same spot is overwritten with spaces to clear a label left from the previous
			// record.
			if( IsSelect ) {
				if( TKom[0] ) {  DrawString("Zajęcie komorniczo-sądownicze", "font", color, 750, 35); }
			} else                { DrawString("                               ", "font", color, 750, 35); }
			if(  ( ( idfirm == "DEM" ) || ( idfirm == "WELBELOR"  ))  ) {	this.ShowImageKadry(); }
			this.RefreshPcBox();
		}
		
		public void A09() {
			/* Sprawdzenie, czy tryb pracy jest nowy rekord - dodanie*/
			/* Nowy rekord*/
			r = IsNewRecord();
			if( r ) {
				/* Pobranie aktualnych danych : --> */
				/* Nazwisko, Imię, Nip, Pesel, Data urodzenia */
				T = ReadField("nazwisko", "imie", "nip", "pesel", "d_urodzenia");
				// Checks are nested: an empty surname stops all further checks, an empty first
				// name stops the PESEL, birth date and duplicate checks. Empty PESEL and birth
				// date only warn and do not stop the duplicate lookups.
				if( IsEmpty(T[0]) ) {
					/* Komunikat o błędzie*/
					ShowM("Podane NAZWISKO jest puste.", "Komunikat", 0, 2);
				} else {
					/* Sprawdzenie poprawności danych - Imię*/
					if( IsEmpty(T[1]) ) {
						/* Komunikat o błędzie*/
						ShowM("Podane IMIĘ jest puste.", "Komunikat", 0, 2);
					} else {
						/* Sprawdzenie poprawności danych - Pesel*/
						if( IsEmpty(T[3]) ) {
							/* Komunikat o błędzie*/
							ShowM("Podany nr PESEL jest pusty.", "Komunikat", 0, 0);
						}
						/* Sprawdzenie poprawności danych - Data urodzenia*/
						if( IsEmpty(T[4]) ) {
							/* Komunikat o błędzie*/
							ShowM("Podana DATA URODZENIA jest pusta.", "Komunikat", 0, 2);
						}
						/* Sprawdzenie czy osoba istnieje w slowniku ---------------- */
						/* - PESEL*/
						this.SqlSetCommand(" SELECT nazwisko, imie FROM ka_perso WHERE pesel=:Nowy_04 ", 0);
						SqlAddParameterT<String>("Nowy_04",  T[3]);
						this.SqlOpenQuery(0);
						P = ReadSelect(0);
						if( IsSelect ) {
							// Only the first matching person is named, even if several share this
							// PESEL.
							ShowM("Osoba o podanym nr PESEL już istnieje w bazie : " +  P[0] + " " + P[1],  "Komunikat", 0, 2);
						}
						/* - NIP*/
						this.SqlSetCommand(" SELECT nazwisko, imie FROM ka_perso WHERE nip=:Nowy_07 ", 0);
						SqlAddParameterT<String>("Nowy_07",  T[2]);
						this.SqlOpenQuery(0);
						P = ReadSelect(0);
						if( IsSelect ) {
							ShowM("Osoba o podanym nr NIP już istnieje w bazie : " +  P[0] + " " + P[1], "Komunikat", 0, 2);
						}
					}
				}
			}
		}
		
		public void A10() {
			/* --> Wartości zmiennych*/
			ID = ReadField("id");
			/* Wyznaczenie numeru personalnego*/
			this.SqlSetCommand(" SELECT iksys.numer_prac_nadaj(:_id::bigint) ", 0);
			SqlAddParameterT<Int64>("_id", ID[0]);
			this.SqlOpenDml();
			/* Odświeżenie danych w gridzie*/
			this.GridRefresh("HR01", ID[0]);
		}
	}
}
