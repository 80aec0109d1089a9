using QualaTro.Algor.Utils;


namespace QualaTro.Algor.M1.NorvoMex
{
    //////////////////////////////////
    /// <summary>
    /// Pozycje kosztorysu
    /// </summary>
    //////////////////////////////////
    public class MR02S : AlgorBase
    {
        public void A01()
        {
            GridRefresh("MR02S");				// Odświeżenie danych w gridzie
        }

        public void A09()
        {
            // New records are never checked, since they have no old values to compare against.
            r = IsNewRecord();									// Czy to zapis nowego rekordu
            if (!r)
            {
                T = (object[])ReadField(new string[] { "blokada" });			// Odczytaj dane z bieżącego wiersza
                if (T[0])														// Pozycja kosztorysu zablokowana
                {
                    T1 = (object[])ReadField(new string[] { "indek_obcy", "id_mg_slin", "nazwa", "ilosc", "cena0" });    // Odczytaj nowe dane z bieżącego wiersza
                    T2 = ReadFieldOld(new string[] { "indek_obcy", "id_mg_slin", "nazwa", "ilosc", "cena0" });    // Odczytaj stare dane z bieżącego wiersza
                    j = 0;
                    // The loop bound 4 matches the five field names read into T1 and T2; adding a
                    // field means changing both lists and this bound.
                    for (int i = 0; i <= 4; i++)
                        j = Equals(T1[i], T2[i]) ? j : 1;						// J=1 gdy dane zostały zmienione  (5 pól)

                    if (j == 1)
                    {
                        ShowM("Pozycja kosztorysu jest zablokowana.\n Nie można zmieniać danych", "Komunikat", 0, 2);
                        // Setting result to false makes the save be rejected; only a locked line
                        // whose five fields all match is let through.
                        result = false;
                    }
                }
            }
        }
    }
}
