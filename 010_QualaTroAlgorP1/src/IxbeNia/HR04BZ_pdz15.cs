/*
 * Sets result to whether DTVRead on the pdz15 value as text gives back that same integer.
 */
namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR04BZ_pdz15 : AlgorBase
    {
        public void A02()
        {
            T = (object[])ReadField2(new string[] { "pdz15" });
            s = DTVRead("Slownik1", ToString(T[0]), 2);
            result = (ToInt(s) == ToInt(T[0]));
        }
    }
}
