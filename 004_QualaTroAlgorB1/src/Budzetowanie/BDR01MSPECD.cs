/*
 * On answer 6, sends the master row's id to budzet.meldunekd_to_meldunki, then refreshes grid
 * DR01F on the Budżetowanie form and confirms.
 */
namespace QualaTro.Algor.B1.Budzetowanie
{
	public class BDR01MSPECD : AlgorBase
	{
		public void A00()
		{
			k = ShowM("Czy dopisać do meldunków ?", "Komunikat", 4, 2);
			if ( ((int)(k)) == 6 )
			{
				M = ReadFieldMaster(new string[] { "id" });
				SqlSetCommand(" SELECT budzet.meldunekd_to_meldunki(:_id::bigint); ", 0);
				SqlAddParameter("_id", M[0]);
				SqlOpenDml();
				GridRefreshForm("Budżetowanie", "DR01F");
				ShowM("Dopisanie zakończone.", "Komunikat", 0, 0);
			}
		}
	}
}
