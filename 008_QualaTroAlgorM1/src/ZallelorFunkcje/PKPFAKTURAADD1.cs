/*
 * Reads the record id and a second field, and only when that field is zero calls a database
 * function to create an invoice, then refreshes a grid and shows a message chosen by the returned
 * code.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.ZallelorFunkcje
{
	public class PKPFAKTURAADD1 : AlgorBase
	{
		public void A00()
		{
			TId = ReadField2("id", "id_mg_sprzedaz");
			// A nonzero second field is treated as an already issued invoice, so the function is
			// skipped.
			if (TId[1] == 0)
			{
				SqlSetCommand(" SELECT mg.zallelor_faktura_add1(:idd::BIGINT) ");
				SqlAddParameter("idd", TId[0]);
				SqlOpenQuery();
				TWynik = ReadSelect();

				// The grid refreshes before any message, whatever code came back.
				GridRefresh("PKPREJ2ZAD", TId[0]);

				if (TWynik[0] == 0)
				{
					ShowM("Faktura została utworzona", "Karty drogowe");
				}
				else if (TWynik[0] == 1)
				{
					ShowM("Brak zadeklarowanego rejestru sprzedaży", "Karty drogowe");
				}
				else if (TWynik[0] == 2)
				{
					ShowM("Brak zadeklarowanego indeksu dla usługi", "Karty drogowe");
				}
				else if (TWynik[0] == 3)
				{
					ShowM("Brak zadeklarowanej ceny usługi", "Karty drogowe");
				}
				else
				{
					// Every code other than 0 to 3, negatives included, gets this generic message.
					ShowM("Wystąpiły błędy", "Karty drogowe");
				}
			}
			else
			{
				ShowM("Faktura już jest wystawiona", "Karty drogowe");
			}
		}
	}
}
