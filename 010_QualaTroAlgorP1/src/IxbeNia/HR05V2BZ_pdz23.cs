
/*
 * Checks the first element of field pdz23 against the value DTVRead returns for it from Slownik,
 * and stores the outcome in result.
 */
namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR05V2BZ_pdz23 : AlgorBase
    {
        public void A02()
        {
            T = (object[])ReadField2("pdz23");
                            s = DTVRead("Slownik", ToString(T[0]), 2);
            // Both values go through ToInt before comparing, so they are not compared as objects.
            result = ((bool)((ToInt(this.s)) == (ToInt(T[0]))));
        }
    }
}
