/*
 * Recomputes net and gross when the VAT rate id changes: A01 records the old id, and A03 compares
 * it, then saves net and gross using the rate read from sl_vat.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.CvSprzedaz
{
	public class KSUMOWYSPEC_id_sl_vat: AlgorBase
	{
		public void A01()
		{
			TOLD = ReadField("id_sl_vat");
		}
		public void A03()
		{
			T = ReadField("ilosc", "cena", "id_sl_vat");
			// Only recalculates when the id differs from the one captured by A01.
			if (!Equals(TOLD[0], T[2]))
			{
				knetto = Round(T[0] * T[1], 2);

				SaveField("netto", knetto);

				SqlSetCommand(" SELECT st_vat_n FROM sl_vat WHERE id=:idd ");
				SqlAddParameterT<long>("idd", T[2]);
				SqlOpenQuery();

				T1 = ReadSelect();
				if (IsSelect == false)
					T1 = Tabl(0);
				svat = ToDecimal(T1[0]);
				// Gross is net plus the percentage rate, e.g. net 100.00 at rate 23 gives 123.00.
				kw = Round(knetto + svat * knetto / 100, 2);
				SaveField("brutto", kw);
			}
		}
	}
}
