/*
 * Checks that the end date is not before the start date, then fills year and month from the start
 * date when they are empty.
 */
using QualaTro.Algor.P1;
using System.Linq;

namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR11N1_d_do : AlgorBase
    {
        public void A03()
        {
            DN = ReadField("d_od", "d_do");
            // Equal dates pass, and the check is skipped when either date is empty.
            if (!IsEmpty(DN[1]) && !IsEmpty(DN[0])) { if (DN[1] < DN[0]) { ShowM(@"'Data do' nie może być wcześniejsza od 'daty od'", "Komunikat", 0, 3); result = false; }; };
            T = ReadField("d_od", "rok", "mc");
            if (!IsEmpty(T[0]))
            {
                // Array elements 1 and 2 of the function's result are read as year and month.
                SqlSetCommand(@" SELECT kurch_rok_mc[1],kurch_rok_mc[2] from  iksys.kurch_rok_mc(:_d_od::date,:_mc::int2) ",0);
                SqlAddParameter("_d_od", T[0]);
                SqlAddParameterT<short>("_mc", T[2]);
                SqlOpenQuery();
                TId = ReadSelect();
                // Only empty fields are overwritten, so values already entered are kept.
                if (IsEmpty(T[1])) { SaveField("rok", TId[0]); };
                if (IsEmpty(T[2])) { SaveField("mc", TId[1]); };
            }
        }
    }
}
