/*
 * Checks the pdz9 field's value against the entry read back from the Slownik1 lookup using that
 * value's text.
 */
using QualaTro.Algor;


namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR04V2BZ_pdz9 : AlgorBase
    {
      public  void A02()
        {
            T = (object[])ReadField2(new string[] { "pdz9" });
            s = DTVRead("Slownik1", T[0].ToString(), 2);
            // Passes only when both sides give the same ToInt result.
            result = (ToInt(s) == ToInt(T[0]));
        }
    }
}
