/*
 * Two checks, for fields pdz18 and pdz19, each pass when DTVRead's value for the field's first
 * element converts to the same integer as that element.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR05BZ_pdz18 : AlgorBase
    {
        public void A02()
        {
            T = ReadField2("pdz18");

            s = DTVRead("Slownik", ToString(T[0]), 2);

            // Both sides go through ToInt, so the result compares integers rather than the raw
            // strings.
            result = ToInt(s) == ToInt(T[0]);

        }
    }

    public class HR05BZ_pdz19 : AlgorBase
    {
        public void A02()
        {
            T = ReadField2("pdz19");

            s = DTVRead("Slownik", ToString(T[0]), 2);

            result = ToInt(s) == ToInt(T[0]);

        }
    }
}
