namespace QualaTro.Algor.M1.SprzFunkcje
{
    using QualaTro.Algor;

    /*
     *
     * Projekt:  QualaTro.Algor.M1.SprzFunkcje
     * Plik:     BSR11PPOTW.cs
     * Opis:     Potwierdzenie faktury sprzedaży
     *
     */
    public class BSR11PPOTW : AlgorBase
    {
        /* Customowy kod użytkownika dla głównego algorytmu danej operacji */
        public void A00()
        {
            // Sprawdzenie liczby rekordów w tabeli wynikowej
            this.il = this.RecCount();
            if (this.il < 1)
            {
                return;
            }

            // Pobranie wartości pól deklarowanych w [Dokumenty wymagane, Ogólne sprzedażowe] w oknie definicji operacji BSR11 (Algory dokumentów sprzedażowych) - Faktury
            this.TANew = (object[])this.ReadField(new string[] { "anul", "status_potw", "id" });

            // An empty cancel flag ends the function without any message.
            if (this.IsEmpty(this.TANew[0]))
            {
                return;
            }

            // Czy faktura nie jest anulowana
            if (this.TANew[0])
            {
                this.ShowM("Faktura anulowana funkcja przerwana.", "Faktury sprzedaży", 0, 3);
                return;
            }

            // Czy faktura nie jest jeszcze potwierdzona
            if (!this.IsEmpty(this.TANew[1]))
            {
                // Sprawdzenie czy miesiąc faktury nie jest archiwalny
                this.SqlSetCommand(" SELECT (m.rok_kal,abs(m.mc_kal),ksiegi)<=(:a_rok_kal,:a_mc_kal,:_ksiegi) FROM iksys.moduly m WHERE modul='F1' ", 0);
                // The parameter names must match the placeholders, including the leading
                // underscore in _ksiegi.
                this.SqlAddParameter("a_rok_kal", this.rokKal);
                this.SqlAddParameter("a_mc_kal", this.mcKal);
                this.SqlAddParameter("_ksiegi", this.ksiegi);
                this.SqlOpenQuery(3, null);
                this.TNksieg = (object[])this.ReadSelect(3);
                // The archive check runs before this question, but its result is used only after
                // the user answers, so an archived month is reported only after a "yes".
                this.odp = this.ShowM("Czy chcesz potwierdzić fakturę?", "Faktury sprzedaży", 4, 1);
                // Only a return value of 6 lets confirmation proceed. Any other answer aborts with
                // a message.
                if (this.odp != 6)
                {
                    this.ShowM("Funkcja przerwana.", "Faktury sprzedaży", 0, 3);
                    return;
                }

                // The row comparison in the query is lexicographic: year first, then the absolute
                // month, then ksiegi. It is true only when the F1 module's period does not come
                // after the invoice's period. A false result falls through to the archived-month
                // message.
                if (this.odp == 6 && this.TNksieg[0])
                {
                    // Potwierdzenie i dekretacja faktury
                    this.SqlSetCommand(" UPDATE mg_sprzedaz SET status_potw= null, icolor = null WHERE id = :idd ", 0);
                    this.SqlAddParameter("idd", this.TANew[2]);
                    this.SqlOpenDml();
                    this.SqlSetCommand(" SELECT mg.faktura_dekretuj( :idd ) ", 0);
                    this.SqlAddParameter("idd", this.TANew[2]);
                    this.SqlOpenDml();
                    this.ShowM("Faktura została Potwierdzona", "Faktury sprzedaży", 0, 0);
                    // Refreshes the SR11P grid using the invoice id.
                    this.GridRefresh("SR11P", this.TANew[2]);
                    return;
                }

                this.ShowM("Faktura nie może być potwierdzona. Miesiąc Archiwalny.", "Faktury sprzedaży", 0, 3);
                return;
            }

            this.ShowM("Faktura już potwierdzona.", "Faktury sprzedaży", 0, 3);
        }
    }
}
