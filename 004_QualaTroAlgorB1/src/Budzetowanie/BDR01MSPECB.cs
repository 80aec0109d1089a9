/*
 * Asks whether to add employees and, on answer 6, passes the master row's id to budzet.meldunekd,
 * then refreshes DR01MSPEC and confirms.
 */
namespace QualaTro.Algor.B1.Budzetowanie
{
	public class BDR01MSPECB : AlgorBase
	{
		public void A00()
		{
			k = ShowM("Czy dopisać pracowników ?", "Komunikat", 4, 2);
			if ( ((int)(k)) == 6 )
			{
				M = ReadFieldMaster(new string[] { "id" });
				SqlSetCommand(" select budzet.meldunekd(:_id::bigint);", 0);
				SqlAddParameter("_id", M[0]);
				SqlOpenDml();
				GridRefresh("DR01MSPEC");
				ShowM("Dopisanie zakończone.", "Komunikat", 0, 0);
			}
		}
	}
}
