/*
 * Checks the first "pdz29" field value against its own entry in the "Slownik" lookup.
 */
namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR05V2BZ_pdz29 : AlgorBase
    {
        #region IAlgor Members


        public void A02()
        {
            T = ReadField2("pdz29");

            s = DTVRead("Slownik", ToString(T[0]), 2);

            // Passes only when the looked-up entry and the key itself give equal ToInt results.
            result = ToInt(s) == ToInt(T[0]);
        }



        #endregion
    }
}
