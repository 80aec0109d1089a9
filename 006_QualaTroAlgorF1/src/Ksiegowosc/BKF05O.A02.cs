/*
 * Copies the chart of accounts and its analytics from the current year and book to the next book
 * in order, using a database function. It looks up the next (rok, ksiegi) pair, refuses targets
 * older than rokM, and copies only after the user confirms.
 */
namespace QualaTro.Algor.F1.Ksiegowosc
{
	public partial class BKF05O : AlgorBase
	{
		public void A02()
		{
			base._r = base.rok;
			base._ksi = base.ksiegi;
			// The row comparison orders by year first, so from (2023,2) it picks (2023,3) if that
			// exists, otherwise (2024,1).
			base.SqlSetCommand(" SELECT rok,ksiegi FROM ksiegi WHERE (rok,ksiegi)>(:rok,:ksiegi) ORDER BY rok,ksiegi LIMIT 1 ", 0);
			base.SqlOpenQuery(0, null);
			base.RK = (object[])base.ReadSelect(0);
			if (!base.IsSelect)
			{
				base.ShowM("Brak ksiąg następnego roku!", "Komunikat", 0, 2);
			}
			else
			{
				base.kom = "Czy chcesz wykonać przepisanie tabel z roku obrotowego " + this.ToString(base._r) + "(" + this.ToString(base._ksi) + ") na rok obrotowy " + this.ToString(this.RK[0]) + "(" + this.ToString(this.RK[1]) + ") ?";
				base.rr = base.rokM;
				// RK[0] holds the target year.
				if (this.RK[0] < base.rr)
				{
					base.ShowM("Na archiwalny rok nie można przepisać!", "Komunikat", 0, 2);
				}
				else
				{
					base.k = this.ShowM(base.kom, "Komunikat", 4, 1);
					// The copy runs only when the dialog returns 6.
					if (base.k == 6)
					{
						base.SqlSetCommand(" SELECT iksys.ks_przepisz_plan_kont(:_rokf::smallint,:_ksiegif::smallint,:_rokt::smallint,:_ksiegit::smallint) ", 0);
						// The source is the saved current pair, and the target is the row found
						// above.
						this.SqlAddParameter("_rokf", base._r);
						this.SqlAddParameter("_ksiegif", base._ksi);
						this.SqlAddParameter("_rokt", this.RK[0]);
						this.SqlAddParameter("_ksiegit", this.RK[1]);
						base.SqlOpenDml();
						this.ShowM("Plan kont oraz analityki zostały przepisane na rok " + this.ToString(this.RK[0]), "Komunikat", 0, 0);
					}
				}
			}
		}
	}
}
