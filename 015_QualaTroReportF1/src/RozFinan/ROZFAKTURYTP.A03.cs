using QualaTro.Algor;

namespace QualaTro.Report.F1.RozFinan
{
    public partial class ROZFAKTURYTP : ReportBase
    {
		/// <summary>
		/// Prints one section and folds its totals into the running table; when nz is neither "N"
		/// nor "Z", only the counters change.
		/// </summary>
		public
		void A03()
			{
			if (nz== "N")
				{
				// A "Razem" row is printed only when lp_3 exceeds 1; otherwise the output steps
				// back one line and prints the table row.
				if (lp_3>1)
					{
					// Obliczenia programu ACTIONT "Default/", "", "15", "14", "0", ""
					DruY( p03, nz, "", "", "", "", "", "", "Razem", t3n[15], (t3n[8]-t3n[9]), "", "");
					}
				else
					{
					// Obliczenia programu ACTIONT "Default/", "", "0", "p03", "", ""
					LineMove(-1, "p03");
					// Drukowanie tabli programu ACTIONT "Default/", "", "1", "", "", ""
					DruP( p03, "", "", "", "", "", "", "", "", "", "", "", "", "");
					}
				// Obliczenia programu ACTIONT "Default/", "", "15", "", "", ""
				if (lp_4==0)
					{
					// Kopia tabli programu ACTIONT "", "", "1", "", "", ""
					t4n = TablCopy( t3n );
					}
				else
					{
					// Suma tabel ("+") programu ACTIONT "", "", "2", "", "", ""
					t4n = TablSum( t4n, t3n );
					}
				}
			// Obliczenia programu ACTIONT "Default/", "", "15, 0, 0, 0.243", "15"
			if (nz== "Z")
				{
				if (lp_3>1)
					{
					// Obliczenia programu ACTIONT "Default/", "", "15", "14", "0", ""
					DruY( p03, nz, "", "", "", "", "", "", "Razem", t3z[15], (t3z[8]-t3z[9]), "", "");
					}
				else
					{
					// Obliczenia programu ACTIONT "Default/", "", "0", "p03", "", ""
					LineMove(-1, "p03");
					// Drukowanie tabli programu ACTIONT "Default/", "", "1", "", "", ""
					DruP( p03, "", "", "", "", "", "", "", "", "", "", "", "", "", "");
					}
				// Obliczenia programu ACTIONT "Default/", "", "15", "", "", ""
				if (lp_4==0)
					{
					// Kopia tabli programu ACTIONT "", "", "1", "", "", ""
					t4z = TablCopy( t3z );
					}
				else
					{
					// Suma tabel ("+") programu ACTIONT "", "", "2", "", "", ""
					t4z = TablSum( t4z, t3z );
					}
				}
			// lp_4 advances for every section, so only the first section copies its totals; later
			// ones are added.
			lp_3 = 0;
			// Obliczenia programu ACTIONT "Default/", "", "0", "lp_4+1", "", ""
			lp_4 = lp_4 + 1;
			}
		}
	}
