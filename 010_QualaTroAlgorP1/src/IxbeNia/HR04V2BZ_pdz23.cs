/*
 * Compares field pdz23's first value with what DTVRead returns for it from Slownik1.
 */
namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR04V2BZ_pdz23 : QualaTro.Algor.AlgorBase
    {
        public void A02()
        {
            T = (object[])ReadField2("pdz23");
            s = DTVRead("Slownik1", ((T[0]).ToString()), 2);
            // Both sides are compared as integers.
            result = (ToInt(s) == ToInt(T[0]));
        }
    }
}
