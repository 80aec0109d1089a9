/*
 * Sets result true when the Slownik2 lookup keyed by field pdz16 equals that field as an integer.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.P1.IxbeNia
{
	public class HR03_pdz16 : AlgorBase
	{
		public void A02()
		{
			base.T = (object[])base.ReadField2(new string[]
			{
				"pdz16"
			});
			base.s = DTVRead("Slownik2", ToString(base.T[0]), 2);
			base.result = ToInt(base.s) == ToInt(base.T[0]);
		}
	}
}
