/*
 * Runs the warehouse opening-balance step for the current period. It refuses archived periods,
 * then requires Haslo2 to pass and the user to confirm. It then calls four database functions in
 * the mg schema one after another, each with the same five values: rok, mc, rokKal, mcKal and
 * ksiegi. An exception from any call skips the calls after it.
 */
using QualaTro.Algor;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.MgFunkcje
{
	public class MGBILANS : AlgorBase
	{
		public void A00()
		{
			// TN keeps the RMArchiw result for "M1" at rok/mc; when it is true, an error box is
			// shown and A00 ends before anything is asked or run.
			this.TN = this.RMArchiw("M1", this.rok, this.mc);
			if (this.TN)
			{
				this.ShowM("Rok archiwalny - wykonanie bilansu otwarcia niemożliwe!!", "Magazyn", 0, 2);
				return;
			}
			// When Haslo2 returns false, A00 ends without any message.
			this.b = this.Haslo2();
			if (this.b)
			{
				// Only a ShowM return of 6 starts the processing; any other answer does nothing.
				this.k = this.ShowM("Czy wykonać bilans otwarcia?", "Magazyn", 4, 1);
				if (this.k == 6)
				{
					// The progress indicator is stopped after all four calls finish, or when any
					// of them fails.
					this.ProgressStart();
					try
					{
					// Each function gets its own SqlSetCommand followed by all five parameters,
					// and runs in its own SqlOpenDml before the next command is set, so mg_bo,
					// mg_bo3, mg_przetworzenie and mg_przetworzenie3 run strictly in that order.
					this.SqlSetCommand("SELECT mg.mg_bo(:r::int2, :m::int2, :r_k::int2, :m_k::int2,:ksi::int2 ); ", 0);
					this.SqlAddParameter<short>("r", this.rok);
					this.SqlAddParameter<short>("m", this.mc);
					this.SqlAddParameter<short>("r_k", this.rokKal);
					this.SqlAddParameter<short>("m_k", this.mcKal);
					// ksiegi is added without a type argument, unlike the four period values; the
					// SQL casts it to int2 like the others.
					this.SqlAddParameter("ksi", this.ksiegi);
					this.SqlOpenDml();
					this.SqlSetCommand("SELECT mg.mg_bo3(:r::int2, :m::int2, :r_k::int2, :m_k::int2,:ksi::int2 ); ", 0);
					this.SqlAddParameter<short>("r", this.rok);
					this.SqlAddParameter<short>("m", this.mc);
					this.SqlAddParameter<short>("r_k", this.rokKal);
					this.SqlAddParameter<short>("m_k", this.mcKal);
					this.SqlAddParameter("ksi", this.ksiegi);
					this.SqlOpenDml();
					this.SqlSetCommand(" SELECT mg.mg_przetworzenie(:r::int2,:m::int2,:r_k::int2,:m_k::int2,:ksi::int2) ", 0);
					this.SqlAddParameter<short>("r", this.rok);
					this.SqlAddParameter<short>("m", this.mc);
					this.SqlAddParameter<short>("r_k", this.rokKal);
					this.SqlAddParameter<short>("m_k", this.mcKal);
					this.SqlAddParameter("ksi", this.ksiegi);
					this.SqlOpenDml();
					this.SqlSetCommand(" SELECT mg.mg_przetworzenie3(:r::int2,:m::int2,:r_k::int2,:m_k::int2,:ksi::int2) ", 0);
					this.SqlAddParameter<short>("r", this.rok);
					this.SqlAddParameter<short>("m", this.mc);
					this.SqlAddParameter<short>("r_k", this.rokKal);
					this.SqlAddParameter<short>("m_k", this.mcKal);
					this.SqlAddParameter("ksi", this.ksiegi);
					this.SqlOpenDml();
					}
					finally
					{
					this.ProgressStop();
					}
				}
			}
		}
	}
}
