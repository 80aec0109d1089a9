/*
 * Reads field pdz31, looks its first value up in Slownik, and sets result true when both match as
 * integers.
 */
#pragma warning disable 0108
namespace QualaTro.Algor.P1.IxbeNia
{
    #region Classes
    public class HR05BZ_pdz31 : AlgorBase
    {
        public void A02()
        {   T = ReadField2("pdz31");
            s = DTVRead("Slownik", ToString(T[0]), 2);
            result = (bool)(ToInt(s) == ToInt(T[0]));
        }
    }
    #endregion Classes

}
