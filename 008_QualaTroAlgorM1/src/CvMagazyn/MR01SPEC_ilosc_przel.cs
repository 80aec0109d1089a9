/*
 * Keeps the quantity field in step with the converted quantity. A01 stores the current ilosc_przel
 * value in TT1, and A03, run later, compares the new value against it. When opera is "1", a
 * negative value is rejected. A changed value is multiplied by the factor of the chosen
 * mg_przeliczniki row and saved into ilosc.
 */
namespace QualaTro.Algor.M1.CvMagazyn
{
    public class MR01SPEC_ilosc_przel : AlgorBase
    {
        /////////////////////////////////////////////////////////////////////////////
        /// zczytanie danych
        /////////////////////////////////////////////////////////////////////////////
        public void A01()
        {
            TT1 = ReadField("ilosc_przel");
        }

        /////////////////////////////////////////////////////////////////////////////
        /// sprawdzenie przelicznika
        /////////////////////////////////////////////////////////////////////////////
        public void A03()
        {
            TT2 = ReadField("ilosc_przel", "opera");

            // Rejection sets result to false and returns before ilosc is written.
            if (TT2[1] == "1" && TT2[0] < 0)
            {
                ShowM("Na dokumentach przychodowych ilość nie może być mniejsza od zera!", "Magazyn", 0, 2);
                result = false;
                return;
            }

            // Recalculation runs only when ilosc_przel differs from the value A01 stored.
            if (!Equals(TT1[0], TT2[0]))
            {
                T = ReadField("id_mg_przeliczniki", "ilosc_przel", "ilosc");
                // Without a converter id, ilosc takes the ilosc_przel value unchanged.
                il_prz = T[1];

                if (!IsEmpty(T[0]))
                {
                    /////////////////////////////////////////////////////////////////////////////
                    /// Pobieramy id_mg_jmiar na podstawie zczytanego przelicznika
                    /////////////////////////////////////////////

                    SqlSetCommand(" SELECT id_mg_jmiar, coalesce(przelicznik,0) FROM mg_przeliczniki WHERE id = :id_p ", 0);
                    SqlAddParameterT<long>("id_p", T[0]);
                    SqlOpenQuery();
                    TJmP = ReadSelect(0);

                    // No matching row leaves the value unconverted.
                    if (!IsSelect)
                    {
                        TJmP = Tabl(0, 0);
                    }
                    else if (TJmP[1] != 0)
                    {
                        // For example, 12 with factor 2.5 gives 30.0000.
                        il_prz = Round(T[1] * TJmP[1], 4);
                    }
                }

                SaveField("ilosc", il_prz);
            }
        }
    }
}
