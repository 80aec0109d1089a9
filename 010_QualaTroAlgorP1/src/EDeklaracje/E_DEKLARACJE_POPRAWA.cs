/*
 * Lets the user reopen e-declarations already saved to XML for editing, after a confirmation. A01
 * uses the grid's selected rows, or the current row when none is selected, and passes their ids to
 * the database function place.e_deklaracje_poprawa. A66 handles only the current row, clears its
 * XML and signing flags directly, and refuses when the row went to the production server with a
 * status of 399 or less. Both refresh the E_DEKLARACJE grid afterwards.
 */
#line 3 "e-deklaracje\p1\e-deklaracje-poprawa\e_deklaracje_poprawa.alg"

namespace QualaTro.Algor.P1.EDeklaracje
{
  public class E_DEKLARACJE_POPRAWA: AlgorBase
  {
 public void A01()
 {
 	il = RecCount();
 	// Skips everything on an empty data set, where there is no current row to read.
 	if (il > 0)
 	{
 		TGr = (object[])ReadField("id", "nazwa", "wersja", "korekta", "okres_rozliczeniowy_1", "okres_rozliczeniowy_2", "master_field_1", "master_field_2", "master_field_3");
 		st = GridSelRow("E_DEKLARACJE");
 		// With no grid selection, falls back to the current row's id; a comma in st means several
 		// ids were selected, which picks the generic question.
 		if (IsEmpty(st)) st = ToString(TGr[0]);
 		if (!Contains(st, ","))
 			komunikat = "Czy chcesz poprawić dane w zapisanej już do xml deklaracji " + ToString(TGr[1]) + "(" + TGr[2] + ")-" + TGr[3] + " za okres " + ToString(TGr[4]) + " " + ToString(TGr[5]) + " " + TGr[8] + " " + ToString(TGr[6]) + " " + TGr[7] + " " + " ?";
 		else komunikat = "Czy chcesz poprawić dane w zaznaczonych i zapisanych już do xml deklaracjach ?";
 		k = ShowM(komunikat, "E-Deklaracje", 4, 1);
 		// Continues only when ShowM returns 6 for the confirmation.
 		if (k == 6)
 		{
 			// The id list, comma separated when several rows are chosen, goes as one text
 			// parameter.
 			SqlSetCommand(" SELECT place.e_deklaracje_poprawa(:_st::text) ");
 			SqlAddParameter("_st", st);
 			SqlOpenDml();
	 		GridRefresh("E_DEKLARACJE");
	 	}
	}
 }

 public void A66()
 {
 	TGr =  (object[])ReadField("id", "status", "master_field_3", "master_field_1", "master_field_2", "korekta", "serwer_prod", "xml_save");
	// Acts only on rows saved to XML; the else below belongs to the inner if, and Coalesce treats
	// a null serwer_prod as false.
	if (TGr[7])
	if (!Coalesce(TGr[6], false) || TGr[1] > 399) {
 		if (IsEmpty(TGr[1])) TGr[1] = 0;
		{
			k = ShowM("Czy chcesz poprawić dane w zapisanej już do xml deklaracji " + ToString(TGr[2]) + " " + TGr[3] + " " + TGr[4] + " ?", "Komunikat", 4, 1);
			if (k == 6)
			{
				// Clears the save, validity and both signature markers in one statement for this
				// id.
				SqlSetCommand(" UPDATE e_deklaracje SET xml_save=false, xml_valid=false, xml_signed=false, deklaracja_signed=null WHERE id = :_id ");
				SqlAddParameterT<long>("_id", TGr[0]);
				SqlOpenDml();
				GridRefresh("E_DEKLARACJE");
			}

		}
	}
	else ShowM("Nie można poprawiać deklaracji, które są wysłane na serwer produkcyjny.", "Komunikat", 0, 2);

 }
}
}
