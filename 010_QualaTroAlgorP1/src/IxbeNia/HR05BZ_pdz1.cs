/*
 * Checks the pdz1 field's value against the entry read back from the Slownik lookup using that
 * value's text.
 */
using QualaTro.Algor;


namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR05BZ_pdz1 : AlgorBase
    {
      public void A02()
        {
            T = (object[])ReadField2(new string[] { "pdz1" });
            s = DTVRead("Slownik", T[0].ToString(), 2);
            // Passes only when both sides give the same ToInt result.
            result = (ToInt(s) == ToInt(T[0]));
        }
    }
}
