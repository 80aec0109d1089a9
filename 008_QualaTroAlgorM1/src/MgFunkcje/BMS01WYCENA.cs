/*
 * Calls the database function mg.skup_wycena_produktu once, passing the year, month and ledger
 * values taken from the object.
 */
using QualaTro.Algor;
using System.Windows.Forms;
using System.Dynamic;
namespace QualaTro.Algor.M1.MgFunkcje
{
	public class BMS01WYCENA : AlgorBase
	{
		public void A00()
		{
			this._rok = this.rok;
			this._mc = this.mc;
			this._ksiegi = this.ksiegi;
			// Each :name placeholder is bound below as a short, to match its smallint cast.
			base.SqlSetCommand("select mg.skup_wycena_produktu(:_rok::smallint, :_mc::smallint, :_ksiegi::smallint)", 0);
			SqlAddParameterT<short>("_rok", this._rok);
			SqlAddParameterT<short>("_mc", this._mc);
			SqlAddParameterT<short>("_ksiegi", this._ksiegi);
			base.SqlOpenDml();
		}

	}
}
