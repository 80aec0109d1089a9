/*
 * Checks the pdz22 field value against its own Slownik2 dictionary lookup.
 */
namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR03_pdz22 : AlgorBase
    {
        public void A02()
        {
            T = (object[])ReadField2(new[] { "pdz22" });
            s = DTVRead("Slownik2", ToString(T[0]), 2);
            // Compared as integers, not strings.
            result = (ToInt(s) == ToInt(T[0]) ? true : false);
        }

    }
}
