/*
 * Runs a cost-settlement step after checking that the chosen month isn't archived. A00 stores the
 * user value in aaa and the document date, then starts RunAlgor. A40 and A01 reuse aaa, so they
 * depend on A00 having run.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.Koszty.Garvilia
{
	public class ROZKOSZTMIR : ReportBase
	{
		public void A00()
		{
			_rok = ToInt(rokKal);
			_mc = ToInt(mcKal);
			_r = ToInt(rok);
			_m = ToInt(mc);
			TN = RMArchiw("F1", _r, _m);
			// An archived month stops here, so aaa and d_dowodu stay unset.
			if (TN)
			{
				ShowM("W miesiącu archiwalnym nie można rozliczać kosztów", "Komunikat", 0);
				return;
			}
			aaa = id_users_mc;
			d_ksi = Data();
			ZSINIT("d_dowodu", d_ksi);
			RunAlgor(ToInt(r));
		}
		public void A40()
		{
			ZSINIT("id_users", aaa);
			ZSINIT("id_ks_oddzial", o);
			ZSDELSD(aaa, "KO1");
		}
		public void A01()
		{
			// ProgressStop runs only if every step in between finishes without throwing.
			ProgressStart();
			ZSINIT("id_users", aaa);
			ZSINIT("id_ks_oddzial", o);
			ZSINIT("sdowo", "KO1");
			ZSINIT("opis", "Koszty ogólne");
			ll = ZSO("sw", "521", "..");
			lm = ZSO("mw", "501..", "..");
			wsp = ZSWSP(ll, lm);
			ZSN("mw", "501xx", "..", 1, "501xx10", 2, "52180", true, true);
			ZSINIT("opis", "Przeniesienie kosztów");
			ZSP("sw", "501xx", "..", 1, "711xx", 2, "501xx80");
			ZSP("sw", "555", "..", 1, "715", 2, "55590");
			ProgressStop();
		}
		public override void Init()
		{
		}
	}
}
