/*
 * Builds the heading of a yearly financial-plan execution report: it finds the last day of month
 * mca in year roka for the "as of" line, sets the report flags and titles, runs the NAGLOWEK4
 * algorithm, then writes the column heading rows through DruP.
 */
using System.Data.SqlClient;
using System.Data.Common;
using Microsoft.CSharp.RuntimeBinder;
using QualaTro.Algor;

namespace QualaTro.Report.B1.BudzetObiekt5
{
	public partial class BUDZETSPRFIN : ReportBase
	{
		public void A91 ()
		{
			// 31 stays for every month not matched below.
			string czas = "31";
			if (mca == 2)
			{
				// February gets 29 days in leap years and 28 otherwise.
				if (roka % 4 == 0 && (roka % 100 != 0 || roka % 400 == 0))
					czas = "29";
				else
					czas = "28";
			}
			else if (mca == 4 || mca == 6 || mca == 9 || mca == 11)
			{
				czas = "30";
			}
			raport_strona = true;
			raport_move = true;
			raport_nazwa = "SPRAWOZDANIE Z WYKONANIA PLANU FINANSOWEGO FIRMY PRZYKŁADOWEJ za rok " + this.roka;
			// The month is not zero-padded, so April gives "30.4." followed by the year.
			raport_nazwa_rm1 = "Stan na dzień " + czas + "." + mca + "." + roka;
			raport_selekcja = true;
			RunAlgor ("NAGLOWEK4", 0);
			this.DruP("p21", "Lp.", "Wyszczególnienie", "Plan wg ustawy", "Zmniejszenie", "Zwiększenie", "Plan po zmianach", "Wykonanie planu", "% wykonania", "% wykonania");
			this.DruP("p22", "", "", "budżetowej", "", "", "", "w " + this.roka + " r.", "planu po", "planu");
			this.DruP("p22", "", "", "na " + this.roka + " rok", "", "", "", "", "zmianach", "ust.budż.");
			// The labels "7/6" and "7/3" mean column 8 is column 7 divided by column 6, and column
			// 9 is column 7 divided by column 3, matching the numbering row below.
			this.DruP("p22", "", "", tyt_zl, tyt_zl, tyt_zl, tyt_zl, tyt_zl, "7/6", "7/3");
			this.DruP("p23", "1", "2", "3", "4", "5", "6", "7", "8", "9");
		}

	}

} // namespace QualaTro.Report.B1.BudzetObiekt5
