/*
 * Validates the "pesel" field through the database function iksys.valid_pesel and, if it passes,
 * fills "d_urodz" with the date kadry.data_ur returns; A03 relies on the T result that A02 leaves
 * behind, so A02 must run first.
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Algor.P1.IxbeNia 
{
	public class HR01D2A_pesel : AlgorBase
	{
		public void A02()//Sprawdzanie numeru pesel pod kątem poprawności
		{
			P = base.ReadField("pesel");

			base.SqlSetCommand(" SELECT iksys.valid_pesel(:_pesel::text) ");
			SqlAddParameterT<string>("_pesel", P[0]);

			base.SqlOpenQuery();
			T = base.ReadSelect();

			if (T[0] == 0)
			{
				base.ShowM("Pesel niepoprawny", "Komunikat", 0, 2);
			}
		}

		public void A03()//Odczytywanie daty urodzenia z pesel
		{
			// A zero from the validation query skips the date lookup and leaves d_urodz unchanged.
			if(T[0] != 0)
			{
				DN = base.ReadField("pesel", "d_urodz");

				base.SqlSetCommand(" SELECT kadry.data_ur(:_p::varchar,:_d::date) ");
				SqlAddParameterT<string>("_p", DN[0]);
				SqlAddParameterT<DateTime>("_d", DN[1]);
				base.SqlOpenQuery();
				D = base.ReadSelect();

				SaveField("d_urodz", D[0]);
			}
		}
	}
}
