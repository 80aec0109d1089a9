/*
 * Calls iksys.rap_wyn_kop, shows the first returned value as the copy number, and refreshes grid
 * KK04KOP.
 */
namespace QualaTro.Algor.F1.Ksiegowosc
{
	public class BKK04KOPIA : AlgorBase
	{
		public void A00()
		{
			SqlSetCommand(" SELECT iksys.rap_wyn_kop()");
			SqlOpenQuery();
			TW = ReadSelect();
			ShowM("Zapisano kopię o numerze "+ToString(TW[0]), "Ksiegowość");
			GridRefresh("KK04KOP");
		}
	}
}
