/*
 * Handlers for advance records: A01 fills a grid combo with advance ids labelled year/number, A02
 * copies an advance's number onto its cash line, and A04 shows a message and sets result to false
 * when the master has an advance kind.
 */
namespace QualaTro.Algor.F1.AvKsiegowosc
{
	public class ZALICZKI_CR
	: AlgorBase
	{
		public void A01()
		{
			//przygotowanie listy do wyszukiwarki, z odpowiednimi id
			GridSetComboSelect("id_ks_zaliczka", "select ks_zaliczka.id::int8 as v, rok||'/'||ks_zaliczka.nr_zal::varchar as k from ks_zaliczka");
		}

		public void A02()
		{
			//aktualizacja dokumentu kasowego
			il = RecCount();
			if( il>0 ) 
			{
				// T[0] is the line id and T[1] the advance id, in the order the fields are named.
				T = ReadField("id_ks_kasa_poz", "id_ks_zaliczka");
				TM = ReadFieldMaster("nr_dowodu");
				// Runs only while the master's document number is empty.
				if( IsEmpty(TM[0]) )
				{
					if( !IsEmpty(T[1]) )
					{
						//aktualizacja dowodu kasowego
						SqlSetCommand(" SELECT nr_zal FROM ks_zaliczka WHERE id=:_id ");
						SqlAddParameter("_id", T[1]);
						SqlOpenQuery();
						TN = ReadSelect();
						SqlSetCommand(" UPDATE ks_kasa_poz SET nr_dowodu=:_nr_dowodu WHERE id=:_id ");
						SqlAddParameter("_nr_dowodu", TN[0]);
						SqlAddParameter("_id", T[0]);
						SqlOpenQuery();
						//odświeżenie wydruku do asystenta
						GridRefresh("KR04RAP", T[0]);
					}
				}

			}
		}

		public void A04()
		{
			T = ReadFieldMaster("rodz_zal");
			if( !IsEmpty(T[0]) )
			{
				ShowM("Pobranej zaliczki nie dodajemy w Rozliczeniu zaliczki", "Komunikat", 0, 2);
				result = false;
			}
		}
	}
}
