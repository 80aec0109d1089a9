/*
 * Reads cena and ilosc, then saves their product, passed through Round with 2, as wartosc.
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Algor.B1.CvBudzetowanie
{
	public class DR01BSR_cena: AlgorBase
	{
		public void A03()
		{
			T = (Object[]) ReadField2((new string[]{ "cena", "ilosc" }));
			SaveField("wartosc", Round( (T[0] * T[1]), 2));
		}
	}
}
