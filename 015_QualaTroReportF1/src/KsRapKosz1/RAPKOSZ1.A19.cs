/*
 * Calls database function modulf1.nazwa_konta with the account, year and ledger values, storing
 * the returned row in TNazwa.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsRapKosz1
{
	public partial class RAPKOSZ1 : ReportBase
	{
		public void A19()
		{
			SqlSetCommand("select modulf1.nazwa_konta(:konto::character varying, :_rok::smallint, :_ksiegi::smallint)");
			SqlAddParameter("konto", konto);
			SqlAddParameter("_rok", p_rok);
			SqlAddParameter("_ksiegi", ksiegi);
			// Slot 19 links this query to the ReadSelect call below.
			SqlOpenQuery(19);
			TNazwa = (object[])ReadSelect(19);
		}
	}
}
