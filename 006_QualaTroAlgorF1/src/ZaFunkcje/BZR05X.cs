/*
 * Splits the one selected ZR05 transfer: it asks for a split amount and a VAT split amount, then
 * passes them with the row id to the database function iksys.przelew_podziel and refreshes the
 * grid.
 */
namespace QualaTro.Algor.F1.ZaFunkcje
{
	public class BZR05X : AlgorBase
	{
		public void A00() // split
		{
			il = RecCount();
			if (il>0)
			{
				T = (object[])ReadFieldPanel(new[] { "ZR05", "id","status" });
				// Status "2" stops the split before anything else is asked.
				if (ToString(T[1]) == "2")
				{
					ShowM("Przelew był już wyeksportowany - Podział nie zostanie wykonany.", "Przelewy", 0, 2);
					return;
				}
				st = GridSelRow("ZR05");
				c = ",";
				n = SplitCount(st, c);
				// The selection list must hold exactly one comma-separated entry.
				if (n != 1)
				{
					ShowM("Zaznaczono więcej niż jeden przelew!", "Komunikat", 0, 2);
					return;
				}
				y = ShowM("Czy chcesz podzielić przelew ?", "Komunikat", 4, 1);
				if (y == 6)
				{
					KmC = MyInputBox("Currency|@|Currency", "Podaj kwotę podziału|@|Podaj kwotę podziału VAT", " 0.00 |@| 0.00", " . |@| . ");
					c = "|@|";
					if (KmC != "Cancel")
					{
						// The two replies arrive joined by "|@|"; a single-character separator
						// lets SplitToTabl give amount at index 0 and VAT at index 1.
						KmC = Replace(KmC, c, "«");
						TKmC = SplitToTabl(KmC, "«");
						// Empty replies become 0.00 so the decimal conversion gets a value.
						if (IsEmpty(TKmC[0]))
							TKmC[0] = 0.00;
						if (IsEmpty(TKmC[1]))
							TKmC[1] = 0.00;
						TKmC[0] = ToDecimal(TKmC[0]);
						TKmC[1] = ToDecimal(TKmC[1]);
						SqlSetCommand(" SELECT iksys.przelew_podziel( :_id :: bigint, :_kwota :: numeric, :_przelew_vat :: numeric) ", 0);
						SqlAddParameterT<long>("_id", T[0]);
						SqlAddParameterT<decimal>("_kwota", TKmC[0]);
						SqlAddParameterT<decimal>("_przelew_vat", TKmC[1]);
						SqlOpenDml();
						GridRefresh("ZR05");
					}
				}

			}
		}
	}
}
