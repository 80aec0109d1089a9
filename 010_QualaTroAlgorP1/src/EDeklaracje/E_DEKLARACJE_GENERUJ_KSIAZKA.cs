/*
 * Sets or clears the ksiazka flag on e_deklaracje rows for the people chosen in the
 * E_DEKLARACJE_GENERUJ grid, with A01 setting it true and A02 setting it false. Each method reads
 * the current row, the version and year tool-strip values and the grid selection, asks for
 * confirmation, then runs one UPDATE and refreshes the E_DEKLARACJE grid.
 */
using QualaTro.Algor.P1;
using QualaTro.Algor;

namespace QualaTro.Algor.P1.EDeklaracje
{
    public class E_DEKLARACJE_GENERUJ_KSIAZKA  : AlgorBase 
    {
        public void A01()
        {
            // When RecCount returns zero nothing happens, so an empty grid shows no prompt and
            // runs no update.
            this.il= RecCount();
            if (((il > 0 )))
            {
                // TGr holds the current row's values by position: 0 is id, 2 pesel, 3 nazwisko and
                // 4 imie, while index 1 comes from the empty field name and is not used.
                TGr = ReadField("id", "", "pesel", "nazwisko", "imie");

                this.wersja = GetToolStripValue("E_DEKLARACJE_GENERUJ", "CB_E_DEKLARACJE_WERSJA");
                this._rok = GetToolStripValue("E_DEKLARACJE", "CBROKEDEK");
                st = GridSelRow("E_DEKLARACJE_GENERUJ");
                // With no selection the current row's id alone becomes the IN list, for example
                // "17".
                if (((IsEmpty(st))))
                {
                    st = ToString((this.TGr)[0]);
                }
                // A comma means several ids, as in "17,42", so the plural prompt replaces one
                // person's name.
                if (!((Contains(st, ","))))
                {
                    komunikat = "Czy dodać deklarację " + ToString((this.TGr)[2]) + " " + (this.TGr)[3] + " " + (this.TGr)[4] + 
                    "\n do książki adresowej ?";
                }
                else
                {
                    komunikat = "Czy dodać zaznaczone deklaracje \n do książki adresowej ?";
                }

                k = ShowM(komunikat, "E-Deklaracje", 4, 1);
                // The UPDATE runs only when ShowM returns 6, and any other result leaves the data
                // unchanged.
                if (((k) == (6)))
                {
                    // st, wersja and _rok are joined straight into the SQL text, and the year
                    // value is cast to text to compare with okres_rozliczeniowy_1.
                    s1 = (" UPDATE e_deklaracje SET ksiazka=true WHERE id_ka_perso in (") + (st) + 
        ") AND id_e_deklaracje_conf =" + (wersja) + 
        " AND okres_rozliczeniowy_1= " + (_rok) + 
        "::text";
                    SqlSetCommand(s1);
                    SqlOpenDml();
                    GridRefresh("E_DEKLARACJE");
                }

            }

        }

        public void A02()
        {
            this.il= RecCount();
            if (((il > 0 )))
            {
                TGr = ReadField("id", "", "pesel", "nazwisko", "imie");


                this.wersja = GetToolStripValue("E_DEKLARACJE_GENERUJ", "CB_E_DEKLARACJE_WERSJA");
                this._rok = GetToolStripValue("E_DEKLARACJE", "CBROKEDEK");
                st = GridSelRow("E_DEKLARACJE_GENERUJ");
                if (((IsEmpty(st))))
                {
                    st = ToString((this.TGr)[0]);
                }

                if (!((Contains(st, ","))))
                {
                    komunikat = "Czy usunąć deklarację " + ToString((this.TGr)[2]) + " " + (this.TGr)[3] + " " + (this.TGr)[4] + 
                    "\n z książki adresowej ?";
                }
                else
                {
                    komunikat = "Czy usunąć zaznaczone deklaracje \n z książki adresowej ?";
                }

                k = ShowM(komunikat, "E-Deklaracje", 4, 1);
                if (((k) == (6)))
                {
                    // This is the same statement as in A01 but with ksiazka=false, using the same
                    // id list, version and year filters.
                    s1 = (" UPDATE e_deklaracje SET ksiazka=false WHERE id_ka_perso in (") + (st) + 
        ") AND id_e_deklaracje_conf =" + (wersja) + 
        " AND okres_rozliczeniowy_1= " + (_rok) + 
        "::text";
                    SqlSetCommand(s1);
                    SqlOpenDml();
                    GridRefresh("E_DEKLARACJE");

                }
            }
        }
    }
}
