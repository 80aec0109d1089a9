/*
 * Two handlers that call ShowPhotos, A00 with 0 and A01 with 1.
 */
using QualaTro;

namespace QualaTro.Algor.M1.OcFunkcje
{
	public class BOCRZDJECIA : AlgorBase
	{
		public void A00()
		{
			ShowPhotos(0);
		}

		public void A01()
		{
			ShowPhotos(1);
		}
	}
}
