/*
 * Posts cost-settlement documents for one accounting period. A00 checks that the period is not
 * archival, stores the user/month value in aaa and the document date, then calls RunAlgor. A01–A04
 * and A10 each reset header fields from aaa and o before posting K90, K91 or K99 documents, and
 * A40 deletes documents of those types. Only A00 assigns aaa in this class, so the other steps
 * read whatever value it left.
 */
using Microsoft.Win32;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Security;
using System.Security.Cryptography;
using System.Linq.Expressions;

namespace QualaTro.Algor.Koszty.Kosztyfmo
{
	public class ROZKOSZTFMO : ReportBase
	{

		public void A00()
		{
			_rok = ToInt(rokKal);
			_mc = ToInt(mcKal);
			_r = ToInt(rok);
			_m = ToInt(mc);
			// An archival month for F1 stops the run with a message before aaa, the date or the
			// progress display is touched.
			TN = RMArchiw("F1", _r, _m);
			if (TN)
			{
				ShowM("W miesiącu archiwalnym nie można rozliczać kosztów", "Księgowość");
				return;
			}
			aaa = id_users_mc;
			d_ksi = Data();
			ZSINIT("d_dowodu", d_ksi);
			ProgressStart();
			RunAlgor(ToInt(r));
			ProgressStop();
		}
		public void A01()
		{
			ZSINIT(aaa);
			ZSINIT("id_ks_oddzial", o);
			ZSINIT("sdowo", "K90");
			ZSINIT("opis", "Przen.kosztow");
			ZSPRT("sw", "545xxx", "...", 1, "745xxx1", 2, "545xxx999");
			// Each ZSPWAL call runs with the currency set just before it, so the three calls
			// repeat the same accounts for EUR, USD and PLZ in turn.
			ZSINIT("id_ks_waluta", "EUR");
			ZSPWAL("sw", "505xxx", "...", 1, "715xxx1", 2, "505xxx999");
			ZSINIT("id_ks_waluta", "USD");
			ZSPWAL("sw", "505xxx", "...", 1, "715xxx1", 2, "505xxx999");
			ZSINIT("id_ks_waluta", "PLZ");
			ZSPWAL("sw", "505xxx", "...", 1, "715xxx1", 2, "505xxx999");
		}
		public void A02()
		{
			ZSINIT(aaa);
			ZSINIT("id_ks_oddzial", o);
			ZSINIT("sdowo", "K91");
			ZSINIT("opis", "Koszty zarządu");
			ZSNTABWSP("550", "999", "");
		}
		public void A03()
		{
			ZSINIT(aaa);
			ZSINIT("id_ks_oddzial", o);
			ZSINIT("sdowo", "K91");
			ZSINIT("opis", "Koszty zarządu");
			ll = ZSO("sw", "550", "...");
			x1 = ZSO("mm", "705", "");
			x2 = ZSO("mm", "945", "");
			// The divisor is the sum of the 705 and 945 values, set against the 550 value held in
			// ll.
			lm = x1 + x2;
			ZSWSP(ll, lm);
			ZSN("mm", "705xxx", "..", 1, "715xxx2", 2, "550999", true, false);
			ZSN("mm", "945xxx", "", 1, "745xxx2", 2, "550999", false, true);
		}
		public void A04()
		{
			ZSINIT(aaa);
			ZSINIT("id_ks_oddzial", o);
			ZSINIT("sdowo", "K90");
			ZSINIT("opis", "Przen.kosztow");
			ZSPRT("sw", "545xxx", "...", 1, "745xxx1", 2, "545xxx999");
			ZSPRT("sw", "505xxx", "...", 1, "715xxx1", 2, "505xxx999");
		}
		public void A10()
		{
			ProgressStart();
			ZSINIT(aaa);
			ZSINIT("id_ks_oddzial", o);
			ZSINIT("sdowo", "K99");
			SqlSetCommand(" SELECT koszt.zamkniecie(''::character varying,:rok::int2,:ksiegi::int2)");
			SqlOpenDml();
			ProgressStop();
		}
		public void A40()
		{
			ZSINIT(aaa);
			ZSINIT("id_ks_oddzial", o);
			x = "";
			x = MyInputBox("TextBox", "Wprowadź symbol dowodu: \n (pusty-kasowanie wsystkich SD kosztowych) ", x, "");
			// A cancelled dialog skips all deletion but still reaches the grid refresh at the end.
			if (!(x == "Cancel"))
			{
				if (IsEmpty(x))
				{
					ProgressStart();
					ZSDELSD(aaa, "K90");
					ZSDELSD(aaa, "K91");
					ZSDELSD(aaa, "K99");
					ProgressStop();
					sm = "Wszystkie dowody kosztowe zostały skasowane";
					ShowM(sm, "Komunikat", 0);
				}
				else if (!IsEmpty(x) && x != "Cancel")
				{
					y = Trim(x);
					// Commas around the trimmed symbol make only a whole symbol match, so input
					// "K9" becomes ",K9," and is refused.
					g = Contains(",K99,K90,K91,", "," + y + ",");
					if (g)
					{
						ProgressStart();
						ZSDELSD(aaa, y);
						ProgressStop();
						sm = "Dowody sd= " + y + " zostały skasowane";
						ShowM(sm, "Komunikat", 0);
					}
					else
					{
						ShowM("Kasować można tylko dokumenty kosztowe", "Księgowość", 0, 2);
					}
				}
			}
			GridRefreshForm("Księgowość", "KR01");
		}
		public override void Init()
		{
		}
	}
}
