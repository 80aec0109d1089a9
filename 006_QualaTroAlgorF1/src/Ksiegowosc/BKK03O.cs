/*
 * Passes the key aaa and the calendar and booking year and month to ZSINITO, then runs
 * modulf1.akt_pas_fun for the current ident with second argument 1, 2 and 3 in that order, and
 * refreshes grid KK03S.
 */
namespace QualaTro.Algor.F1.Ksiegowosc
{
	public class BKK03O : AlgorBase
	{
		public void A00()
		{
			aaa = id_users_mc;
			ZSINITO(aaa);
			ZSINITO("rok_kal", rokKal, aaa);
			ZSINITO("mc_kal", mcKal, aaa);
			ZSINITO("rok", rok, aaa);
			ZSINITO("mc", mc, aaa);

			T = ReadField("ident");
			// Only the first value read from the ident field is passed to the three calls.
			_ident = T[0];
			SqlSetCommand("SELECT modulf1.akt_pas_fun(:_ident::varchar,1::int2,true,:aaa::int8)");
			SqlAddParameter("aaa", aaa);
			SqlAddParameter("_ident", _ident);
			SqlOpenDml();

			SqlSetCommand("SELECT modulf1.akt_pas_fun(:_ident::varchar,2::int2,true,:aaa::int8)");
			SqlAddParameter("aaa", aaa);
			SqlAddParameter("_ident", _ident);
			SqlOpenDml();

			SqlSetCommand("SELECT modulf1.akt_pas_fun(:_ident::varchar,3::int2,true,:aaa::int8)");
			SqlAddParameter("aaa", aaa);
			SqlAddParameter("_ident", _ident);
			SqlOpenDml();

			GridRefresh("KK03S");
			ShowM("Obliczenie zakończone naciśnij F5", "Księgowość");
		}
	}
}
