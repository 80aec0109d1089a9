/*
 * Prints the closing blocks of a report. A02 prints a total for the group named in gr, and A03
 * prints an overall summary. Each writes a heading and a column header row, then prints two tables
 * through a column selector held in tm, then removes both tables.
 */
namespace QualaTro.Report.S1.StWydruki2
{
	public partial class EWIDENCJAST : QualaTro.Algor.ReportBase
	{
		public void A02()
		{
			this.x = 1;
			this.LineMove(1, "p10");
			this.DruP("p10", "RAZEM " + this.gr, "", "", "", "", "", "");
			this.DruP("e01", "", "", "Wartość brutto/rok", "Umorzenie nar./rok", "Wartość netto", "Umorzenie mc", "");
			this.tm = this.Tabl(-1, 1, 2, 3, 4, 5, -1);
			// The selector is passed to DTVDru by the name "tm", so tm is reassigned just before
			// each print.
			this.DTVDru("W1", "e02", "tm");
			// This selector keeps only positions 2 and 3, and every other entry stays -1.
			this.tm = this.Tabl(-1, -1, 2, 3, -1, -1, -1);
			this.DTVDru("W2", "e02", "tm");
			this.DTVRemove("W1");
			this.DTVRemove("W2");
			// lg goes up by one for each group total printed.
			this.lg = this.lg + 1;
		}

		public void A03()
		{
			this.DruP("p10", "", "", "", "", "", "", "");
			this.DruP("p10", "Podsumowanie ogółem:", "", "", "", "", "", "");
			this.DruP("e01", "", "", "Wartość brutto/rok", "Umorzenie nar./rok", "Wartość netto", "Umorzenie mc", "");
			this.tm = this.Tabl(new object[] {
                    -1,
                    1,
                    2,
                    3,
                    4,
                    5,
                    -1
                });
			this.DTVDru("S1", "e02", "tm");
			this.tm = this.Tabl(new object[] {
                    -1,
                    -1,
                    2,
                    3,
                    -1,
                    -1,
                    -1
                });
			this.DTVDru("S2", "e02", "tm");
			this.DTVRemove("S1");
			this.DTVRemove("S2");
		}
	}
}
