/*
 * Checks a password with Haslo2, turns the period fields into integers, asks the user to confirm,
 * then has the database number the journal entries for the calendar month and year.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.F1.Ksiegowosc
{
	public class BKF06 : AlgorBase
	{
		public void A00()
		{
			this.b = this.Haslo2();
			// A failed Haslo2 check ends the method before any conversion or SQL.
			if (!this.b)
			{
				return;
			}
			this.r = this.ToInt(this.rokKal);
			this.m = this.ToInt(this.mcKal);
			this._r = this.ToInt(this.rok);
			this._m = this.ToInt(this.mc);
			this._ksiegi = this.ToInt(this.ksiegi);
			this.TN = this.RMArchiw("F1", this._r, this._m);
			this.k = this.ShowM("Czy wykonać numerowanie dowodów na " + this.MiesiacRok(this.mcKal, this.rokKal) + " ?", "Księgowość", 4, 1);
			// Numbering runs only when ShowM returns 6.
			if (this.k == 6)
			{
				// m from 1 to 11 gives the 15th of the next month (m = 3 gives r-04-15); any other
				// m gives r + 1, January 15.
				if (this.m > 0 && this.m < 12)
				{
					this.x = ToString(this.r) + "-" + PadLeft(ToString(this.m + 1), 2, "0") + "-15";
				}
				else
				{
					this.x = ToString(this.r + 1) + "-01-15";
				}
				if (this.idfirm == "WPK")
				{
					// For WPK the command uses a different function and does not reference x.
					this.SqlSetCommand(" SELECT modulf1.dziennik_velsavik_nr0(:_rok::int2,:_mc::int2,false::bool,null::text,:_ksiegi::int2,'all'::text,null::bigint)", 0);
				}
				else
				{
					this.x = "";
					this.SqlSetCommand(" SELECT modulf1.dziennik_velsavik_nr(:_rok::int2,:_mc::int2,false::bool,:x::text,:_ksiegi::int2)", 0);
				}
				// The binds use the calendar r and m, not _r and _m.
				this.SqlAddParameter("_rok", this.r);
				this.SqlAddParameter("_mc", this.m);
				this.SqlAddParameter("x", this.x);
				this.SqlAddParameter("_ksiegi", this._ksiegi);
				this.SqlOpenDml();
				this.ShowM("Numerowanie zakończone", "Księgowość", 0, 0);
			}
		}
	}
}
