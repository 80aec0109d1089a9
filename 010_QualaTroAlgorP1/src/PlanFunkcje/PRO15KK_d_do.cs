using QualaTro.Algor;
namespace QualaTro.Algor.P1.PlanFunkcje {
    public class PRO15KK_d_do : AlgorBase {
        
        public void A02() {
            DN = ReadField("d_od", "d_do");
            if (!IsEmpty(DN[1])) {
                // This check is skipped when the end date is empty.
                if ((DN[1] < DN[0])) {
                    ShowM("\'Data do\' nie może być wcześniejsza od \'daty od\'", "Komunikat", 0, 3);
                    result = false;
                }
            }
            // The first 8 characters of the date text are compared as the year-month key;
            // when an end date is given, different keys mean the range spans months, and the entry is rejected.
            prrmm1 = Substring(ToString(DN[0]), 0, 8);
            prrmm2 = Substring(ToString(DN[1]), 0, 8);
            a = Equals(prrmm1, prrmm2);
            if (!a && !IsEmpty(DN[1])) {
                ShowM("Podziel nieobecność na przedziały miesięczne", "Komunikat",
                        0, 2);
                result = false;
            }
            return;
        }
        
        public void A03() {
            T = ReadField("d_od", "rok", "mc");
            if (IsEmpty(T[1])) {
                // This runs only when the year is empty. The empty year is still passed as a
                // parameter, and the database function derives the value from the start date.
                SqlSetCommand(" SELECT iksys.kurch_rok(:_d_od::date,:_rok::int2) ", 0);
                SqlAddParameter("_d_od", T[0]);
                SqlAddParameterT<long>("_rok", T[1]);
                SqlOpenQuery(0);
                // SAVE FIELD
                TId = ReadSelect(0);
                SaveField("rok", TId[0]);
            }
            // The month is filled the same way, independently of the year.
            if (IsEmpty(T[2])) {
                SqlSetCommand(" SELECT iksys.kurch_mc(:_d_od::date,:_mc::int2) ", 0);
                SqlAddParameter("_d_od", T[0]);
                SqlAddParameterT<long>("_mc", T[2]);
                SqlOpenQuery(0);
                // SAVE FIELD
                TId1 = ReadSelect(0);
                SaveField("mc", TId1[0]);
            }
            return;
        }
    }
}
