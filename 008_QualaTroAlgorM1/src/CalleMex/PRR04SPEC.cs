using System.Windows.Forms;

namespace QualaTro.Algor.M1.CalleMex
{
	public class PRR04SPEC : AlgorBase
	{
		public void A01()
		{
			GridRefresh("PRR04SPEC");
		}

		/// <summary>
		/// Checks the master record's status with separate ifs: statuses -1, 1, 2 and 3 each show a
		/// warning and set result to false, and any other status leaves result as it was. A06 and
		/// A11 apply the same gate with their own messages.
		/// </summary>
		public void A04()
		{
			// dodaj paczke do zlecenia psp
			T = ReadFieldMaster2("status");
			if (T[0] == -1)
			{
				ShowM("Do paczek anulowanych nie można dodawać","Paczki",0,2);
				result = false;
			}
			if (T[0] == 1)
			{
				ShowM("Do paczek przesłanych na produkcję nie można dodawać","Paczki",0,2);
				result = false;
			}
			if (T[0] == 2)
			{
				ShowM("Do paczek skompletowanych nie można dodawać","Paczki",0,2);
				result = false;
			}
			if (T[0] == 3)
			{
				ShowM("Do paczek zakończonych nie można dodawać","Paczki",0,2);
				result = false;
			}
		}

		/// <summary>
		/// Same status gate as A04, for editing a package item.
		/// </summary>
		public void A06()
		{
			// popraw paczke psp
			T = ReadFieldMaster2("status");
			if (T[0] == -1)
			{
				ShowM("W paczkach anulowanych nie można poprawiać","Paczki",0,2);
				result = false;
			}
			if (T[0] == 1)
			{
				ShowM("W paczkach przesłanych na produkcję nie można poprawiać","Paczki",0,2);
				result = false;
			}
			if (T[0] == 2)
			{
				ShowM("W paczkach skompletowanych nie można poprawiać","Paczki",0,2);
				result = false;
			}
			if (T[0] == 3)
			{
				ShowM("W paczkach zakończonych nie można poprawiać","Paczki",0,2);
				result = false;
			}
		}

		public void A09()
		{
			// T holds the position id, the package quantity and the product id, in that order.
			T = ReadField("id_kr_zlec_spec","ilosc","id_kr_zlec_dodatki");
			object[] L_2 = Tabl(0);
			IL2 = Tabl(0);
			// A zero quantity skips both lookups, so L_2 and IL2 keep their Tabl(0) values.
			if (T[1] != 0)
			{
				if (!IsEmpty(T[0]))
				{
					SqlSetCommand(" SELECT ilosckrat FROM kraty.kr_zlec_spec WHERE id = :id_spec ",0);
					SqlAddParameterT<long>("id_spec",T[0]);
					SqlOpenQuery(0);
					L_2 = ReadSelect(0);
				}
				else
				{
					L_2 = Tabl(0);
				}
				if (!IsEmpty(T[2]))
				{
					SqlSetCommand(" SELECT coalesce(ilosc_szt,ilosc) FROM kraty.kr_zlec_dodatki WHERE id = :id_dod ",0);
					SqlAddParameterT<long>("id_dod",T[2]);
					SqlOpenQuery(0);
					IL2 = ReadSelect(0);
				}
				else
				{
					IL2 = Tabl(0);
				}
			}
			// Runs after the lookups, so a record with neither position nor product is rejected
			// whatever its quantity, and the return stops the quantity check from adding a second
			// message.
			if (IsEmpty(T[0]) && IsEmpty(T[2]))
			{
				ShowM("Nie można zapisać rekordu - proszę wybrać albo Pozycję zlecenia albo Produkt.","Paczki",0,2);
				result = false;
				return;
			}
			// The package may hold at most the position's ilosckrat plus the product's ilosc_szt
			// (or ilosc when that is null): with 5 and 3, a quantity of 9 is rejected.
			if (T[1] > L_2[0] + IL2[0])
			{
				ShowM("Nie można zapisać rekordu - ilość w paczce większa od ilości w zleceniu.","Paczki",0,2);
				result = false;
			}
		}

		/// <summary>
		/// Same status gate as A04, for deleting a package item.
		/// </summary>
		public void A11()
		{
			// kasuj paczke psp
			T = ReadFieldMaster2("status");
			if (T[0] == -1)
			{
				ShowM("W paczkach anulowanych nie można kasować","Paczki",0,2);
				result = false;
			}
			if (T[0] == 1)
			{
				ShowM("W paczkach przesłanych na produkcję nie kasować","Paczki",0,2);
				result = false;
			}
			if (T[0] == 2)
			{
				ShowM("W paczkach skompletowanych nie można kasować","Paczki",0,2);
				result = false;
			}
			if (T[0] == 3)
			{
				ShowM("W paczkach zakończonych nie można kasować","Paczki",0,2);
				result = false;
			}
		}
	}
}
