/*
 * Appends accounting data to ZOVAT for the month and year in mcKal and rokKal, by calling the
 * database function iksys.ks_przepisz_zovat. It runs only after Haslo2 succeeds and the user
 * confirms. The user then either appends every declared register at once, or goes through the
 * matching registers and confirms each one.
 */
namespace QualaTro.Algor.F1.Ksiegowosc
{

	public class BKF04 : AlgorBase
	{
		public void A00() /* DOPISANIE DO PLIKU ZOVAT */
		{
			// If Haslo2 returns false, the method stops before any conversion, prompt or database
			// call.
			b = Haslo2();

			if (!b)
				return;

			r = ToInt(rokKal);
			m = ToInt(mcKal);

			_r = ToInt(rok);
			_m = ToInt(mc);

			_ksiegi = ToInt(ksiegi);

			k = ShowM("Czy wykonać dopisanie do pliku ZOVAT z " + MiesiacRok((int)mcKal, (int)rokKal) + " ?", "Księgowość", 4, 1);

			if (k == 6)
			{
				// Only a result of 6 from the first prompt gets here. Any other answer ends the
				// method silently.
				k = ShowM("Czy dopisać wszystkie zadeklarowane rejestry ?", "Księgowość", 4, 1);
				if (k == 6)
				{
					// Register id 0 is passed for the "all registers" choice, unlike the loop
					// below, which passes each row's id.
					SqlSetCommand(" SELECT iksys.ks_przepisz_zovat(:_rok::int2,:_mc::int2,0::int8,:_ksiegi::int2) ");
					SqlAddParameter("_rok", r);
					SqlAddParameter("_mc", m);
					SqlAddParameter("_ksiegi", _ksiegi);
					SqlOpenDml();
					ShowM("Dopisywanie zakończone", "Komunikat", 0, 0);
					return;
				}

				// Registers are listed for the year in rok, while each append below uses rokKal
				// and mcKal, so the two years can differ. Rows come in typ_velsavik order.
				SqlSetCommand(" SELECT id, sd FROM sl_sd WHERE rok=:_rok AND ksiegi=:_ksiegi::int2 AND rej_vat in ('S','X','Z') and   where_oddzial(oddzial::text,':oddzial'::text) ORDER BY typ_velsavik ");
				SqlAddParameter("_rok", _r);
				SqlAddParameter("_ksiegi", _ksiegi);
				SqlOpenQuery(4, null);
				dynamic qry;
				while (SqlRead(4, out qry))
				{
					kom = "Czy dopisać rejestr " + qry[1] + " ?";
					k = ShowM(kom, "Księgowość", 4, 1);
					if (k == 6)
					{
						SqlSetCommand(" SELECT iksys.ks_przepisz_zovat(:_rok::int2,:_mc::int2,:_sd::int8,:_ksiegi::int2) ");
						SqlAddParameter("_rok", r);
						SqlAddParameter("_mc", m);
						// qry[0] is the id column from sl_sd; qry[1], shown in the prompt, is sd.
						SqlAddParameter("_sd", qry[0]);
						SqlAddParameter("_ksiegi", _ksiegi);
						SqlOpenDml();
					}
				}
				// This message appears even when every register was declined or no rows matched.
				ShowM("Dopisywanie zakończone", "Komunikat", 0, 0);
			}
		}
	}
}
