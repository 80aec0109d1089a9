/*
 * Runs the same check as HR06PL4_pdz17, but on the pdz18 field's first value and its Slownik2
 * lookup.
 */
namespace QualaTro.Algor.P1.IxbeNia
{
	public class HR06PL4_pdz18: AlgorBase
	{
        public void A02()
        {
            T = (object[])ReadField2(new string[] { "pdz18" });
            s = DTVRead("Slownik2", ToString(T[0]), 2);
            result = ToInt(s) == ToInt(T[0]);
        }
	}
}
