/*
 * Asks the user to confirm, then generates the cost ledger for the year and month set in the PR07
 * toolbar by calling place.dekret_konto, shows any message it returns and refreshes the PR07 grid.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.P1.Place
{
	public class BPR07B : QualaTro.Algor.AlgorBase
	{
		public BPR07B()
		{
		}

        public void A00()
        {
            _r = ToInt(GetToolStripValue("PR07", "PR07_rok"));
            _m = ToInt(GetToolStripValue("PR07", "PR07_mc"));
            z = this.ShowM("Czy wykonać generowanie kartoteki kosztowej za " + MiesiacRok(_m, _r) + " ?", "Płace", 4, 1);
            if (z == 6)
            {
                SqlSetCommand("select place.dekret_konto(:r::smallint, :m::smallint)");

                SqlAddParameterT<short>("r", _r);
                SqlAddParameterT<short>("m", _m);

                SqlOpenQuery();
                KOM = ReadSelect();
                // Only a non-empty first returned value is shown to the user.
                if (KOM[0] != "")
                {
                    this.ShowM(KOM[0], "Komunikat", 0, 2);
                }
                GridRefresh("PR07");
            }
        }
	}
}
