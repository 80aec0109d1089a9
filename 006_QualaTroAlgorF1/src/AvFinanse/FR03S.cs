using QualaTro.Algor.Core;

namespace QualaTro.Algor.F1.AvFinanse
{
	public class FR03S : AlgorBase
	{

		public void A01()
		{
			GridRefresh("FR03S");
		}

		// Update ks_kompensata nwartosci kwoty nal i zob
	
		public void A02()
		{
			DN = ReadFieldMaster("id");
			if( !IsEmpty( DN[0]))
			{
				// Recomputes the totals of one document: kwotn sums items with nal_zob 'N', kwotz
				// those with 'Z'. With items N 100, N 50, Z 30 it sets kwotn=150, kwotz=30; a
				// document with no items gets 0 for both through coalesce.
				s1 =@"
	UPDATE ks_kompensata k
			SET kwotn= coalesce(x.kw_nal,0), kwotz= coalesce(x.kw_zob,0)
			FROM ks_kompensata_poz
			LEFT JOIN ( SELECT id_ks_kompensata,
						       sum(case when nal_zob='N' then kwota else 0 end) as kw_nal,
							   sum(case when nal_zob='Z' then kwota else 0 end) as kw_zob
					    FROM ks_kompensata_poz
					    GROUP BY id_ks_kompensata) x ON x.id_ks_kompensata = :_id
			WHERE k.id=:_id
		   ";
				SqlSetCommand(s1);
				SqlAddParameter("_id", DN[0]);
				SqlOpenDml();
				// Reloads the master grid on this id so the recalculated totals show.
				GridRefresh("FR03", DN[0]);
			}
		}
	
		// Pozycje kompensaty - dodawanie, zmiana i usuwanie

		public void A04(){		// dodawanie pozycji o ile kompensata niezatwierdzona
			DN = ReadFieldMaster2("ksi");
			// Setting result to false cancels the item action once the document is posted.
			if( DN[0]==true)
			{
				ShowM( "Nie można dodawać pozycji do kompensaty zadekretowanej.", "Kompensata", 0, 2);
				result = false;
			}
		}

		public void A06(){		// zmiana pozycji o ile kompensata niezatwierdzona
			DN = ReadFieldMaster2("ksi");
			if( DN[0]==true)
			{
				ShowM( "Nie można poprawiać pozycji w kompensacie zadekretowanej.", "Kompensata", 0, 2);
				result = false;
			}
		}

		public void A11(){		// usuniecie pozycji o ile kompensata niezatwierdzona
			DN = ReadFieldMaster2("ksi");
			if( DN[0]==true)
			{
				ShowM( "Nie można usuwać pozycji kompensaty zadekretowanej.", "Kompensata", 0, 2);
				result = false;
			}
		}


	}
}
