/*
 * Copies an assignment from the selected record to another station the user picks. After
 * confirmation, it calls the database function mg.przepisz_przydzial with the record's id and the
 * new station's id, then refreshes the MR03SP grid.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.MgFunkcje
{
    public class BMR03COPY : AlgorBase
    {
        public void A00()                                {
	// MR03SP : Przekopiowanie przydziału mag->stan->nowego stanowiska
	il = RecCount();
	if ( il > 0 )
	{
		T = (object[])ReadField(new string[] { "id", "kod", "nazwa" });
		y = ShowM( "Czy przekopiować przydział " + ToString(T[1]) + " " + ToString(T[2]) + " dla innego stanowiska?", "Magazyn", 4, 1);
		// Any answer other than 6 takes the cancelled branch.
		if ( y == 6 )
		{
			string TV = MyInputBox("ComboBox", "Podaj stanowisko do którego chcesz przekopiować przydział", "0", "select id as v, kod||' '||coalesce(nazwa,'') as k from ka_stanowiska order by k");
			// Stops silently, with no message, on Cancel or an empty choice.
			if ( TV == "Cancel" || IsEmpty( TV ) )                                
				return;
			SqlSetCommand( @" SELECT mg.przepisz_przydzial( :_id_stan::int8, :_id_stan_new::int8) " );
			SqlAddParameter("_id_stan",T[0]);
			// The chosen station id is sent as a long, matching the int8 cast in the SQL.
			SqlAddParameterT<long>("_id_stan_new", TV);
			SqlOpenQuery( );
			TW = (object[])ReadSelect();
			GridRefresh("MR03SP");
			ShowM("Przekopiowanie zakończone", "Magazyn", 0, 0);
		}
		else
		{
			ShowM("Przekopiowanie anulowane", "Magazyn", 0, 2);
		}
	}
	}
    }
}
