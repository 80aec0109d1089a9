/*
 * Flags E-Deklaracje records as added to the address book. After the user confirms, the selected
 * grid ids, or the current record's id, get ksiazka=true and the grid is refreshed.
 */
namespace QualaTro.Algor.P1.EDeklaracje
{
    public partial class E_DEKLARACJE_KSIAZKA : AlgorBase

	{
		//=E-Deklaracje dodaj deklaracje do ksiazki adresowej
		public void A01()
		{
			il = RecCount();
		if (il > 0)
		{
			TGr = ReadField("id", "nazwa", "wersja", "korekta", "okres_rozliczeniowy_1", "okres_rozliczeniowy_2", "master_field_1", "master_field_2", "master_field_3");
			st = GridSelRow("E_DEKLARACJE");
			// With nothing selected in the grid, the current record's id is used, so the IN list
			// is never empty.
			if (IsEmpty(st))
			{
				st = ToString(TGr[0]);
			}
			// A comma means several ids are selected, so the prompt shows only the current
			// record's name and period.
			if (!Contains(st, ","))
			{
				komunikat = "Czy dodać deklarację " + ToString(TGr[1]) + "(" + TGr[2] + ")-" + TGr[3] + " za okres " + ToString(TGr[4]) + " " + ToString(TGr[5]) + " " + TGr[8] + " " + ToString(TGr[6]) + " " + TGr[7] + " " + "\n do książki adresowej ?";
			}
			else
			{
				komunikat = "Czy dodać zaznaczone deklarację " + ToString(TGr[1]) + "(" + TGr[2] + ")-" + TGr[3] + " za okres " + ToString(TGr[4]) + "\n do książki adresowej ?";
			}
			k = ShowM(komunikat, "E-Deklaracje", 4, 1);
		// Only a return of 6 from ShowM runs the update.
		if (k == 6)
		{
			//dodaj deklaracje do ksiazki 
			s1 = " UPDATE e_deklaracje SET ksiazka=true" + " WHERE id IN (" + st + ")";
			SqlSetCommand(s1);
		SqlOpenDml();
		GridRefresh("E_DEKLARACJE"); //odswiez grida
			}
			}
		}

	}
}
