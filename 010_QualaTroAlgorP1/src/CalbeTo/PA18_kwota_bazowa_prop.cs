using QualaTro.Algor;

namespace QualaTro.Algor.P1.CalbeTo
{
    /// <summary>
    /// Builds a pay-rise proposal from the current figures (T1) and the proposed figures (T2), then
    /// writes the results back to the form fields in one save.
    /// </summary>
    public class PA18_kwota_bazowa_prop : AlgorBase
    {
        /// <summary>
        /// Metoda A03 - PA18 - kwota_bazowa_prop
        /// Kwota bazowa
        /// Wyliczenie proponowanego wynagrodzenia na podstawie kwoty bazowej i mnożnika.
        /// </summary>
        public void A03()
        {
            //Przypisanie wymaganego zestawu pól z danej encji
            T1 = ReadField2(new string[] { "razem", "premia_proc", "staz" });
            //Przypisanie wymaganego zestawu pól z danej encji
            T2 = ReadField2(new string[] { "wynmc_prop", "kwota_bazowa_prop", "funmc_prop", "premia_proc_prop", "razem_prop",
            "mnoznik_prop", "ds0mc_prop"});
            //Wyliczenie mnożnika
            if (T2[5] == 0)
            {
                //Sprawdzenie czy kwota bazowa nie jest na poziomie zero
                if (T2[1] == 0)
                {
                    //W przypadku braku kwoty bazowej mnożnik wynosi 0
                    mnoznik = 0;
                }
                else
                {
                    //Mnożnik jako iloraz wynagrodzenia i kwoty bazowej
                    mnoznik = Round((T2[0] / T2[1]), 3);
                }

            }
            else
            {
                //W przypadku podania mnożnika jest on przyjmowany bez zmian
                mnoznik = T2[5];
            }

            //Sprawdzenie czy kwota bazowa i mnożnik nie są na poziomie zero
            if (T2[1] != 0 && T2[5] != 0)
            {
                //W przypadku istnienia mnożnika dokonywane jest obliczenie
                wynmc = Round((T2[1] * T2[5]), 0);
            }
            else
            {
                //W przeciwnym razie przyjmowane jest dotychczasowe wynagrodzenie
                wynmc = T2[0];
            }
            // Only the mnoznik_prop field decides which base pay is used: when it is zero, the
            // derived multiplier is saved but the pay stays at wynmc_prop. Example: base 4000,
            // multiplier 1.25 gives 5000.
            funmc = T2[2];
            //Obliczenie premii procentowej
            premia = Round((((wynmc + funmc) * T2[3]) * ToDecimal(0.01)), 2);
            //Zastosowanie wysługi
            staz = Round(((wynmc * T1[2]) * ToDecimal(0.01)), 2);
            //Zliczenie wartości docelowej we wskazanym polu
            razem = ((((wynmc + funmc) + premia) + staz) + T2[6]);
            //Sprawdzenie czy dotychczasowa wartość nie jest na poziomie zero
            if (T1[0] != 0)
            {
                //Obliczenie wskaźnika wzrostu
                wskaznik = Round((((((razem - T1[0]) / T1[0]) * ToDecimal(1.0)) * ToDecimal(100m))), 2);
            }
            else
            {
                //W przypadku braku dotychczasowej wartości wskaźnik wynosi 0
                wskaznik = 0;
            }
            //Obliczenie przyrostu
            przyrost = razem - T1[0];
            //Narzuca na zdarzenie zapisywanie wskazanych pól i wartości w formularzu
            this.SaveField("wynmc_prop", wynmc, "premia_prop", premia, "razem_prop", razem, "wysluga_prop", staz, "mnoznik_prop", mnoznik,
                            "wskaz_wzrost", wskaznik, "przyrost", przyrost);
        }
    }
}
