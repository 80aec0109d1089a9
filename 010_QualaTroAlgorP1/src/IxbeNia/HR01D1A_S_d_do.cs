/*
 * Checks a record's date range against a master period, then fills the years, months and days
 * fields from three database functions. A02 shows a message and sets result to false for each
 * failed check, and A03 saves each query's first value.
 */
using System;

namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR01D1A_S_d_do : AlgorBase
    {
        public void A02()
        {

            DM = (Object[])ReadFieldMaster("d_od", "d_do");
            // Indexes follow argument order: DN[0] start, DN[1] end, DN[2..4] years, months, days;
            // DM[0] and DM[1] are the master start and end.
            DN = (Object[])ReadField("d_od", "d_do", "lata", "miesiace", "dni");

            // Only the end date is checked against the master period, and an empty end skips it.
            if (!IsEmpty(DN[1]) && (DN[1] > DM[1] || DN[1] < DM[0]))
            {
                ShowM(@"Zakres dat nieprawidłowy - wykracza poza główny okres", "Komunikat", 0, 3);
                result = false;
            }
            
            // Runs even after the first check fails, so both messages can appear.
            if ((!IsEmpty(DN[1]) && !IsEmpty(DN[0])) && (DN[1] < DN[0]))
            {
                ShowM(@"Zakres dat nieprawidłowy", "Komunikat", 0, 3);
                result = false;
            }

        }

        public void A03()
        {
            DN = (Object[])ReadField("d_od", "d_do", "lata", "miesiace", "dni");
            SqlSetCommand(@" SELECT kadry.wylicz_lata(:lata::int2,:d_do::date,:d_od::date) ");
            this.SqlAddParameterT<short>("lata",DN[2]);
            this.SqlAddParameterT<DateTime>("d_od",DN[0]);
            this.SqlAddParameterT<DateTime>("d_do",DN[1]);
            SqlOpenQuery();
            L1 = (Object[])ReadSelect();

            SqlSetCommand(@" SELECT kadry.wylicz_mc(:lata::int2,:d_do::date,:d_od::date) ");
            // The month count is still bound under the name lata, matching the :lata placeholder.
            this.SqlAddParameterT<short>("lata",DN[3]);
            this.SqlAddParameterT<DateTime>("d_od",DN[0]);
            this.SqlAddParameterT<DateTime>("d_do",DN[1]);
            SqlOpenQuery();
            L2 = (Object[])ReadSelect();

            SqlSetCommand(@" SELECT kadry.wylicz_dni(:lata::int2,:d_do::date,:d_od::date) ");
            this.SqlAddParameterT<short>("lata",DN[4]);
            this.SqlAddParameterT<DateTime>("d_od",DN[0]);
            this.SqlAddParameterT<DateTime>("d_do",DN[1]);
            SqlOpenQuery();
            L3 = (Object[])ReadSelect();

            // Each function's value is the first element of its result array.
            SaveField("lata", L1[0], "miesiace", L2[0], "dni", L3[0]);
        }

    }
}
