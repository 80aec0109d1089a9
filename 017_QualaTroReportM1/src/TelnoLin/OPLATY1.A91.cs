/*
 * Sets the options and name of the fee summary report, runs NAGLOWEK1, then prints two
 * column-caption rows whose date texts are built from rok_info.
 */
using QualaTro.Algor;
using System.Runtime.CompilerServices;

namespace QualaTro.Report.M1.TelnoLin
{
	public partial class OPLATY1 : ReportBase
	{
		public void A91()
		{
			this.raport_strona = true;
			this.raport_move = true;
			this.raport_nazwa = "Zestawienie opłat";
			this.raport_selekcja = true;
			this.raport_nazwa_rm1 = "";
			this.raport_nazwa_rm2 = "";
			// NAGLOWEK1 runs before the DruP calls, so its output comes before the caption rows.
			this.RunAlgor("NAGLOWEK1", 0);
			this.DruP(new string[]
            {
                "p01",
                "Oddział",
                "Zlewnia",
                "Rodzaj",
                "Nr   ",
                "Termin do ",
                "Termin",
                "Termin",
                "Termin",
                "Suma",
                "Zapłata",
                "Niezapłacone",
                "90%"
            });
			// Each text after "p02" sits under the matching p01 caption, so if rok_info is 2023,
			// the first date column reads "2023-04-30".
			this.DruP("p02", "       ", "     ", "opłaty   ", "użytk.",
				ToString(this.rok_info) + "-04-30",
				"od 05-01 do 07-31",
				"od 08-01 do 10-31",
				"od " + ToString(this.rok_info) + "-11-01",
				"opłat", "     ", "            ", "zapłaty");
		}
	}
}
