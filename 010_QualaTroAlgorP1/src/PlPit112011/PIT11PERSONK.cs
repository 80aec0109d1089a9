/*
 * Asks for confirmation, then runs place.kopiuj_pit_11_2011 on the selected record's id and
 * refreshes grid PA09B.
 */
namespace QualaTro.Algor.P1.PlPit112011
{
	public class PIT11PERSONK:AlgorBase
	{
		public void A00()
		{
			T=ReadField(new[]{"id","pesel"} );
			k = ShowM("Czy chcesz utworzyć korekte PIT dla osoby o peselu " + T[1] + "?", "Płace",4,1);
			// Only reply code 6 continues; any other answer returns without touching the database.
			if (k != 6) return;
			SqlSetCommand("SELECT place.kopiuj_pit_11_2011(:_id)", 0);
			SqlAddParameterT<long>("_id", T[0]);
			SqlOpenDml();
			GridRefresh("PA09B");
		}
	}
}
