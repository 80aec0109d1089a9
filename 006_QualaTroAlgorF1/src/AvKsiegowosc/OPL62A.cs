using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.F1.AvKsiegowosc
{
	/// <summary>
	/// Handlers for the fee register: require a catchment area, block edits to records locked by
	/// accounting, and warn about the complaint flag.
	/// </summary>
	public class OPL62A : AlgorBase
	{
	public void A04() //-------------------------------------
	{
		rodz = GetToolStripValue("OPL62A", "OPL62A_zlew");
		// "." is the toolbar value meaning no catchment area chosen; the action is then stopped.
		if(rodz == ".")
		{
			ShowM("Wybierz najpierw zlewnie ", "Komunikat", 0, 2);
			result = false; //========= Jest RETURN...
		}
	}
	
	public void A06() //----------------Zabezpieczenie przed zmiana zastosowania
	{
		SqlSetCommand(" SELECT coalesce(is_service,false) FROM iksys.users WHERE osoba=:osoba ", 0);
		SqlOpenQuery(0);
		OS = ((object[])ReadSelect(0));
		// Service accounts skip the lock check; a missing flag counts as false.
		if(!(OS[0]))
		{//----------------Jezeli nie jestes administratorem
			T = ((object[])ReadField("rok_ksi"));//--okres za ktory jest prowadzona ksiegowosc
			// A filled accounting period means the record is locked, so only cancellation is
			// allowed.
			if(!(IsEmpty(T[0])))
			{
				ShowM("Rekord został zablokowany przez księgowość - Możliwe jest tylko anulowanie poprzez funkcję <Anuluj opłatę>", "Komunikat", 0, 2);
				result = false; // RETURN ponieważ rekord zostal wczesniej zablokowany.
			}
		}
	}
	
	
	public void A09()
	{
		T = ((object[])ReadField("oplata_kw","reklamacja"));// Jezeli koszty są z reklamacji,
		// The empty check must come first so an unset flag is never read as a boolean.
		if(!(IsEmpty(T[1])) && T[1])
		{
			ShowM("Zaznaczenie parametru <Reklamacja> spowoduje, że informacja będzie zaksięgowana bez względu na kwotę", "Komunikat", 0, 2);
		}
	
	}
	
		}
}
