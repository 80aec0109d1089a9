/*
 * Runs the database function kadry.zawieszenia for the current calendar month if that month is not
 * archived and the user confirms, then reloads two grids.
 */
using Microsoft.Win32;
using Enumerable = System.Linq.Enumerable;

namespace QualaTro.Algor.P1.HrBoUrlopow
{
public class BHF02 : QualaTro.Algor.AlgorBase
{
	public void A00()
	{
		r = rokKal;
		m = mcKal;
		TN = RMKalArchiw("P1", r, m)
;
		// For an archived month, the method only shows a message and stops.
		if (TN)
		{
			ShowM("W archiwalnych miesiącach nie można wykonywać przepisywania zawieszeń", "Kadry", 0, 2);
			return;
		}
		y = ShowM("Czy przepisać zawieszenia do kartoteki nieobecności za " + MiesiacRok( m, r)
		 + " ?", "Kadry", 4, 1);
		// The query runs only when the prompt returns 6.
		if (y == 6)
		{
			ProgressStart();	// FUN@ProgressStart
			// The third argument is passed as a typed null int8.
			SqlSetCommand(" SELECT kadry.zawieszenia((:r)::int2, (:m)::int2, null::int8) ", 0);
			SqlAddParameter("r", r);
			SqlAddParameter("m", m);
			SqlOpenQuery();	// FUN@SqlOpenQuery
			TMC = ReadSelect();	// FUN@ReadSelect
			ProgressStop();	// FUN@ProgressStop
			GridRefreshForm("Kadry", "HR11N1");
			GridRefreshForm("Kadry", "HR11N4");
		}
	}
}
}
