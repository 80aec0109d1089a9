/*
 * Prints a signature block with two to four columns, chosen by TNag[6] through the matching q02,
 * q03 or q04 layout; any other value prints nothing.
 */
using QualaTro.Algor;

namespace QualaTro.Report.N1.NaButtony {
    public partial class NR01A:ReportBase {
        public void A83() {
            if (TNag[6] == 2) {
				LineMoveAwans (1, "q02");
				LineMin (5, "q02");
				LineMove (2, "q02");
				// Column values come from TNag[7] onward and TNag[26] onward, one per column, so
				// four columns read through TNag[10] and TNag[29].
				DruP ("q02", TNag[7], TNag[8]);
				LineMove (1, "q02");
				DruP ("q02", TNag[26], TNag[27]);
				// The last row prints the fixed caption "Podpis i data" under each column.
				DruP ("q02", "Podpis i data", "Podpis i data");
			}
			else if (TNag[6] == 3) {
				LineMin (5, "q03");
				LineMove (2, "q03");
				DruP ("q03", TNag[7], TNag[8], TNag[9]);
				LineMove (1, "q03");
				DruP ("q03", TNag[26], TNag[27], TNag[28]);
				DruP ("q03", "Podpis i data", "Podpis i data", "Podpis i data");
			}
			else if (TNag[6] == 4) {
				LineMoveAwans (1, "q04");
				LineMin (5, "q04");
				LineMove (2, "q04");
				DruP ("q04", TNag[7], TNag[8], TNag[9], TNag[10]);
				LineMove (1, "q04");
				DruP ("q04", TNag[26], TNag[27], TNag[28], TNag[29]);
				DruP ("q04", "Podpis i data", "Podpis i data", "Podpis i data", "Podpis i data");
			}
		}


    }
}
