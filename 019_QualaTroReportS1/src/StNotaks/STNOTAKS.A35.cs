/*
 * Keeps a running pln total per st_koszt row across successive A35 calls and writes it back after
 * each call.
 */
using QualaTro.Report;
using QualaTro.Algor;
namespace QualaTro.Report.S1.StNotaks
{
	public partial class STNOTAKS : ReportBase
	{
		dynamic kosztid;
		dynamic kosztidold;
		dynamic kosztkw;

		public void A35()
		{
			// Consecutive calls with the same ts[35] add up, e.g. pln 10 then 5 stores 15; a new
			// id restarts from zero.
			if (ts[35] != kosztidold)
			{
				kosztkw = 0;
			}
			kosztkw=kosztkw+pln;
			kosztid=ts[35];
			// Type "B" stores into b_wartosc; anything else into p_wartosc.
			if (ts[11]=="B")
			{
				SqlSetCommand(" UPDATE st_koszt SET b_wartosc=:pln::numeric WHERE id=:_id::int8 ", 0);
				SqlAddParameter("pln", kosztkw);
				SqlAddParameter("_id", kosztid);
				SqlOpenDml();
			}
			else
			{
				SqlSetCommand(" UPDATE st_koszt SET p_wartosc=:pln::numeric WHERE id=:_id::int8 ", 0);
				SqlAddParameter("pln", kosztkw);
				SqlAddParameter("_id", kosztid);
				SqlOpenDml();
			}
			kosztidold=kosztid;
		}

	}
}
