using System;
using QualaTro.Algor;

namespace QualaTro.Algor.B1.CvBudzetowanie
{
	// Written from its callers (DR01BS*_ilosc, DR01PRIROLIO_ilosc, DR01ZALVITRO_ilosc): a quantity
	// change recalculates the line value the same way DR01BSR_cena does.
	public class DR01BSR_ilosc: AlgorBase
	{
		public void A03()
		{
			T = (Object[]) ReadField2((new string[]{ "cena", "ilosc" }));
			SaveField("wartosc", Round( (T[0] * T[1]), 2));
		}
	}
}
