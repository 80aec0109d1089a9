/*
 * Both methods run the same ownership check: they query whether the current user is a service
 * account, and if not, compare the record's "osoba" field with that user. On a mismatch they show
 * a "you are not the owner of this register" message and set result to false.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.A1.Sekretariat
{
	public class SEA02 : AlgorBase
	{
		public void A06()
		{
			// A null is_service counts as false, so such users are still checked.
			SqlSetCommand("select coalesce(is_service,false) from iksys.users where osoba=:_osoba", 0);
			SqlAddParameter("_osoba", osoba);
			SqlOpenQuery(0);
			OS = ReadSelect(0);
			if (!OS[0])
			{
				T = ReadField(new string[]
				{
					"osoba"
				});
				os = osoba;
				// Records with an empty owner field pass unchecked.
				if (!IsEmpty(T[0]))
				{
					if (os != T[0])
					{
						ShowM("Nie jesteś właścicielem tego rejestru", "Komunikat", 0, 2);
						result = false;
					}
				}
			}
		}
		public void A11()
		{
			SqlSetCommand("select coalesce(is_service,false) from iksys.users where osoba=:_osoba", 0);
			SqlAddParameter("_osoba", osoba);
			SqlOpenQuery(0);
			OS = ReadSelect(0);
			if (!OS[0])
			{
				T = ReadField(new string[]
				{
					"osoba"
				});
				os = osoba;
				if (!IsEmpty(T[0]))
				{
					if (os != T[0])
					{
						ShowM("Nie jesteś właścicielem tego rejestru", "Komunikat", 0, 2);
						result = false;
					}
				}
			}
		}
	}
}
