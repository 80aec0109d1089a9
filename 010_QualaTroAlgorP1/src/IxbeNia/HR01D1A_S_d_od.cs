/*
 * Validates a record's date range against a master period and fills its years, months and days
 * from database functions. A02 checks the range and sets result false on failure; A03 runs three
 * queries and saves their results.
 */
using System;
using QualaTro.Algor;


namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR01D1A_S_d_od : AlgorBase
    {
        public void A02()
        {

            DM = ReadFieldMaster("d_od", "d_do");
            DN = ReadField("d_od", "d_do", "lata", "miesiace", "dni");
            // The start date is checked against the master bounds only when it is filled.
            if (!IsEmpty(DN[0]))
            {
                if ((DN[0] < DM[0]) || (DN[0] > DM[1]))
                {
                    ShowM("Zakres dat nieprawidłowy - wykracza poza główny okres", "Komunikat");
                    result = false;

                }
            }


            if (!IsEmpty(DN[1]) && !IsEmpty(DN[0]))
            {
                // Equal dates pass; only a start later than the end fails.
                if ((DN[0] > DN[1]))
                {
                    ShowM("Zakres dat nieprawidłowy", "Komunikat");
                    result = false;
                }

            }
        }
        public void A03()
        {


            DN = ReadField("d_od", "d_do", "lata", "miesiace", "dni");

            // Without an end date nothing is computed and the stored counts stay unchanged.
            if (!IsEmpty(DN[1]))
            {
                SqlSetCommand(" SELECT kadry.wylicz_lata(:lata::int2,:d_do::date,:d_od::date) ");
                // Each query binds a different field as lata, with the same two dates.
                SqlAddParameterT<short>("lata", DN[2]);
                SqlAddParameterT<DateTime>("d_od", DN[0]);
                SqlAddParameterT<DateTime>("d_do", DN[1]);
                
                SqlOpenQuery();
                L1 = ReadSelect();
                
                SqlSetCommand(" SELECT kadry.wylicz_mc(:lata::int2,:d_do::date,:d_od::date) ");
                SqlAddParameterT<short>("lata", DN[3]);
                SqlAddParameterT<DateTime>("d_od", DN[0]);
                SqlAddParameterT<DateTime>("d_do", DN[1]);
                
                SqlOpenQuery();
                L2 = ReadSelect();
                
                SqlSetCommand(" SELECT kadry.wylicz_dni(:lata::int2,:d_do::date,:d_od::date) ");
                SqlAddParameterT<short>("lata", DN[4]);
                SqlAddParameterT<DateTime>("d_od", DN[0]);
                SqlAddParameterT<DateTime>("d_do", DN[1]);

                SqlOpenQuery();
                L3 = ReadSelect();

                // Only the first value of each result is written back.
                SaveField("lata", L1[0], "miesiace", L2[0], "dni", L3[0]);
            }
        }
    }
}
