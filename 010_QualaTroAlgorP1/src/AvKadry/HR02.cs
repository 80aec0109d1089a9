using QualaTro.Algor.P1;

namespace QualaTro.Algor.P1.AvKadry
{
    public class HR02 : AlgorBase
    {
        public void A00()
        {
          // Runs PRDZ2 before drawing, so the seizure banner and photo are painted after whatever
          // that algorithm produces.
          RunAlgor("PRDZ2", 0);
          A03();
        }

        public void A03()
        {
          this.font = Tabl("Courier New", 10, 0);/* Ustawiamy czcionkę */
          this.color = "255;0;0";/* Ustawiamy kolor odrysowania tekstu */
          this.TGr = ReadFieldPanel("HR02", "id");/* Pobieramy wartość pola "id" z panelu HR02 */
          // Nothing is queried, drawn or refreshed when the panel has no id selected.
          if (!Equals(this.TGr[0], ""))/* Jeżeli pobrane pole nie jest puste */
          {
            // Matches only seizures with a null d_zakon, so a closed seizure does not mark the
            // employee.
            SqlSetCommand(" SELECT true FROM pl_komornik k JOIN ka_perso p ON p.id=k.id_ka_perso WHERE d_zakon is null AND p.id=:_ka_perso ", 0);/* Ustawiamy treść zapytania SQL */
            SqlAddParameterT<long>("_ka_perso", this.TGr[0]);/* Dodajemy parametr do przekazania do zapytania SQL */
            SqlOpenQuery(0);
            this.TKom = ReadSelect(0);/* Pobieramy wynik zapytania */
            if (this.IsSelect)/* Jeżeli ("był SELECT") */
            {
              if (this.TKom[0])/* Jeżeli TKom[0] ma wartość true */
              {
                DrawString("Zajęcie komorniczo-sądownicze", "font", this.color, 750, 35);/* Odrysowujemy napis : Zajęcie komorniczo-sądownicze */
              }
            }
            else/* Jeżeli nie ("był SELECT") */
            {
              // Clears the banner by overdrawing it with spaces, but only when the query returns
              // no row; a row whose first column is false leaves any earlier text in place.
              DrawString("                               ", "font", this.color, 750, 35);/* Odrysowujemy napis :  */
            }
            if (((idfirm == "DEM") || (idfirm == "WELBELOR")))/* Jeżeli idfirm ma jedną z wartości : "DEM" "WELBELOR" */
            {
              ShowImageKadry();/* Wczytujemy i pokazujemy zdjęcie pracownika */
            }
            RefreshPcBox();/* Odświerzamy kontrolkę PicteurBox */
          }
        }

        public void A09()
        {
          this.r = IsNewRecord();
          if (this.r)/* Jeżeli ("jest nowy rekord"); */
          {
            this.T = ReadField("nazwisko", "imie", "nip", "pesel", "d_urodzenia");/* Pobieramy wartość pola "nazwisko"  "imie"  "nip"  "pesel"  "d_urodzenia" */
            // A missing surname or first name stops the method, so the duplicate checks below are
            // skipped for that record.
            if (IsEmpty(this.T[0]))/* Jeżeli IsEmpty(this.T[0]) ma wartość true */
            {
              ShowM("Podane NAZWISKO jest puste.", "Komunikat", 0);/* Wyświetlamy komunikat : Podane NAZWISKO jest puste. */
              return;
            }
            else/* Jeżeli nie (IsEmpty(this.T[0]) ma wartość true);*/ 
            {
              if (IsEmpty(this.T[1]))/* Jeżeli IsEmpty(this.T[1]) ma wartość true */
              {
                ShowM("Podane IMIĘ jest puste.", "Komunikat", 0);/* Wyświetlamy komunikat : Podane IMIĘ jest puste. */
                return;
              }
            }
            // The PESEL and birth-date checks only warn and do not return, so the duplicate checks
            // still run, even with an empty PESEL or NIP.
            if (IsEmpty(this.T[3]))/* Jeżeli IsEmpty(this.T[3]) ma wartość true */
            {
              ShowM("Podany nr PESEL jest pusty.", "Komunikat", 0);/* Wyświetlamy komunikat : Podany nr PESEL jest pusty. */
            }
            if (IsEmpty(this.T[4]))/* Jeżeli IsEmpty(this.T[4]) ma wartość true */
            {
              ShowM("Podana DATA URODZENIA jest pusta.", "Komunikat", 0, 2);/* Wyświetlamy komunikat : Podana DATA URODZENIA jest pusta. */
            }
            SqlSetCommand(" SELECT nazwisko, imie FROM ka_perso WHERE pesel=:Nowy_04 ", 0);/* Ustawiamy treść zapytania SQL */
            SqlAddParameterT<string>("Nowy_04", this.T[3]);/* Dodajemy parametr do przekazania do zapytania SQL */
            SqlOpenQuery(0);
            this.P = ReadSelect(0);/* Pobieramy wynik zapytania */
            if (this.IsSelect)/* Jeżeli ("był SELECT"); */
            {
              // Only the first matching row is shown; further people with the same PESEL are not
              // listed.
              ShowM(((("Osoba o podanym nr PESEL już istnieje w bazie : " + this.P[0]) + " ") + this.P[1]), "Komunikat", 0, 2);/* Wyświetlamy komunikat : 'Osoba o podanym nr PESEL już istnieje w bazie : '      ' '     */
            }
            SqlSetCommand(" SELECT nazwisko, imie FROM ka_perso WHERE nip=:Nowy_07 ", 0);/* Ustawiamy treść zapytania SQL */
            SqlAddParameterT<string>("Nowy_07", this.T[2]);/* Dodajemy parametr do przekazania do zapytania SQL */
            SqlOpenQuery(0);
            // This.P is reused, so the NIP result replaces the PESEL result read above.
            this.P = ReadSelect(0);/* Pobieramy wynik zapytania */
            if (this.IsSelect)/* Jeżeli ("był SELECT"); */
            {
              ShowM(((("Osoba o podanym nr NIP już istnieje w bazie : " + this.P[0]) + " ") + this.P[1]), "Komunikat", 0, 2);/* Wyświetlamy komunikat : 'Osoba o podanym nr NIP już istnieje w bazie : '      ' '     */
            }
          }
        }

        public void A10()
        {
          this.ID = ReadField("id");/* Pobieramy wartość pola "id" */
          // The employee number is assigned in the database by numer_prac_nadaj for this id; the
          // grid is refreshed afterwards so the new number becomes visible.
          SqlSetCommand(" SELECT iksys.numer_prac_nadaj(:_id::bigint) ", 0);/* Ustawiamy treść zapytania SQL */
          SqlAddParameterT<long>("_id", this.ID[0]);/* Dodajemy parametr do przekazania do zapytania SQL */
          SqlOpenDml();
          GridRefresh("HR02", this.ID[0]);/* Odświerzamy kontrolkę GridView */
        }

    }
}
