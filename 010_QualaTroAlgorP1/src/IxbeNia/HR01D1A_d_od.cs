/*
 * Validates and fills a date-range form: A02 rejects an end date before the start date, and A03,
 * when an end date is set, gets years, months and days from three database functions and writes
 * them back to the form.
 */
using System;

using QualaTro.Algor;

namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR01D1A_d_od : AlgorBase
    {
        public void A02()
        {
            // ReadField returns values in the listed order, so DN[0] is d_od and DN[1] is d_do.
            DN = ReadField("d_od", "d_do", "lata", "miesiace", "dni");
            if (!IsEmpty(DN[1]) && !IsEmpty(DN[0]))
            {
                // Equal dates pass, and only an end date strictly before the start fails.
                if (DN[1] < DN[0])
                {
                    ShowM("Zakres dat nieprawidłowy", "Komunikat",
                        0, 3);
                    result = false;
                }
            }
        }

        public void A03()
        {
            DN = ReadField("d_od", "d_do", "lata", "miesiace", "dni");
            if (!IsEmpty(DN[1]))
            {
                // lata
                SqlSetCommand(" SELECT kadry.wylicz_lata(:lata::int2,:d_do::date,:d_od::date) ");
                // Each query binds its own field's current value to the parameter named lata:
                // DN[2] here, then DN[3] and DN[4] below.
                SqlAddParameterT<short>("lata", DN[2]);
                SqlAddParameterT<DateTime>("d_od", DN[0]);
                SqlAddParameterT<DateTime>("d_do", DN[1]);
                SqlOpenQuery();
                L1 = ReadSelect();
                // mc
                SqlSetCommand(" SELECT kadry.wylicz_mc(:lata::int2,:d_do::date,:d_od::date) ");
                SqlAddParameterT<short>("lata", DN[3]);
                SqlAddParameterT<DateTime>("d_od", DN[0]);
                SqlAddParameterT<DateTime>("d_do", DN[1]);
                SqlOpenQuery();
                L2 = ReadSelect();
                // dni                
                SqlSetCommand(" SELECT kadry.wylicz_dni(:lata::int2,:d_do::date,:d_od::date) ");
                SqlAddParameterT<short>("lata", DN[4]);
                SqlAddParameterT<DateTime>("d_od", DN[0]);
                SqlAddParameterT<DateTime>("d_do", DN[1]);
                SqlOpenQuery();
                L3 = ReadSelect();
                // save
                SaveField("lata", L1[0], "miesiace", L2[0], "dni", L3[0]);
            }
        }
    }
}
