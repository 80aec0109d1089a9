/*
 * Deletes the current declaration row from pl_deklaracja only when its status is empty and the
 * user confirms, then refreshes the KS24B grid.
 */
namespace QualaTro.Algor.P1.Pit8cv5xml
{
	///Usuwanie deklaracji
	public class BKS24BDEL : AlgorBase
	{
		public void A00 ()
		{
			il = RecCount ();
			if (il > 0) {
				TGr = (object[])(ReadField ("id", "status", "nr_kontr", "nazwisko", "imie", "korekta"));
				// Any non-empty status blocks deletion.
				if (!IsEmpty (TGr [1])) {
					ShowM ("Nie można kasować deklaracji, które są wysłane.", "Księgowość");
					return;
				}
				k = ShowM ("Czy skasować deklarację " + ToString (TGr [2]) + " " + TGr [3] + " " + TGr [4] + ", wersję " + ToString (TGr [5]) + " ?", "Księgowość", 4);
				// Only a dialog result of 6 leads to the delete.
				if (k == 6) {
					SqlSetCommand (" DELETE FROM pl_deklaracja where id = :idd ");
					SqlAddParameter ("idd", TGr [0]);
					SqlOpenDml ();
					GridRefresh ("KS24B");
				}
			}
		}
	}
}
