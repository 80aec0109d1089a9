/*
 * When the quantity changes, A03 sets netto to quantity times price and brutto to netto plus the
 * VAT rate looked up by id; A01 must run first to store the old quantity.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.CvSprzedaz {
	public class KSUMOWYSPEC_ilosc : AlgorBase {

		public void A01() {
			TOLD = ReadField("ilosc");
		}

		public void A03() {
			T = ReadField("ilosc", "cena","id_sl_vat");
			if (!Equals(TOLD[0], T[0])) {
				knetto = Round(T[0] *T[1], 2);
				SaveField("netto", knetto);

				SqlSetCommand (" SELECT st_vat_n FROM sl_vat WHERE id=:idd ");
				SqlAddParameterT<long> ("idd", T[2]);
				SqlOpenQuery ();
				T1 = ReadSelect ();if (!IsSelect) {T1=Tabl(0);}
				svat = ToDecimal(T1[0]);

				// For example, netto 100.00 at a rate of 23 gives 100.00 + 23.00 = 123.00.
				kw = Round(knetto + (knetto * svat / 100),2);
				SaveField("brutto", kw);
			}
		}
	}
}
