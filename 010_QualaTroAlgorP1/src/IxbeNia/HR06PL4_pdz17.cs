/*
 * Sets result by checking the pdz17 field's first value against what DTVRead returns for it from
 * Slownik2.
 */
namespace QualaTro.Algor.P1.IxbeNia
{
	public class HR06PL4_pdz17: AlgorBase
	{
        public void A02()
        {
            T = (object[])ReadField2(new string[] { "pdz17" });
            s = DTVRead("Slownik2", ToString(T[0]), 2);
            result = ToInt(s) == ToInt(T[0]);
        }
	}
}
