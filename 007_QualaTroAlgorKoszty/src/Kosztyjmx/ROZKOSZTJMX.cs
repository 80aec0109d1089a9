/*
 * Settles costs for a chosen month: A00 stops on an archived month and otherwise records the user
 * value and date before running the algorithm, A40 resets state and removes "KOZ" entries, and A01
 * calls the database closing function between progress start and stop.
 */
using System.Runtime;
namespace QualaTro.Algor.Koszty.Kosztyjmx
{
	public class ROZKOSZTJMX : ReportBase
	{
		public void A00()
		{
			this._rok = ToInt(this.rokKal);
			this._mc = ToInt(this.mcKal);
			this._r = ToInt(this.rok);
			this._m = ToInt(this.mc);
			this.TN = this.RMArchiw("F1", this._r, this._m);
			// An archived month ends here, so no algorithm runs.
			if (this.TN)
			{
				this.ShowM("W miesiącu archiwalnym nie można rozliczać kosztów", "Komunikat", 0);
				return;
			}
			this.aaa = this.id_users_mc;
			this.d_ksi = this.Data();
			this.ZSINIT("d_dowodu", this.d_ksi);
			this.RunAlgor(ToInt(this.r));
		}
		public void A40()
		{
			this.ZSINIT(this.aaa);
			this.ZSINIT("id_ks_oddzial", this.o);
			this.ZSDELSD(this.aaa, "KOZ");
			this.x = 4;
		}
		public void A01()
		{
			this.ProgressStart();
			this.ZSINIT(this.aaa);
			this.ZSINIT("id_ks_oddzial", this.o);
			this.ZSINIT("sdowo", "KOZ");
			// Both parameters are cast to int2, so values beyond its range fail in the database.
			this.SqlSetCommand(" SELECT koszt.zamkniecie(''::character varying,:rok::int2,:ksiegi::int2)", 0);
			this.SqlOpenDml();
			this.ProgressStop();
		}
		public override void Init()
		{
		}
	}
}
