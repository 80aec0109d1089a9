/*
 * Builds the page header of the time-structure report by setting title and page flags, running the
 * NAGLOWEK1 algorithm, then passing a carried-over row and two column-header rows to DruP.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.RozCzasowe
{
	public partial class STRCZASOWE : ReportBase
	{
		public void A91()
		{
			this.raport_strona = true;
			this.raport_move = true;
			this.raport_nazwa = "Struktury czasowe";
			this.raport_nazwa_rm1 = this.MiesiacRok(this.mcKal, this.rokKal);
			this.raport_nazwa_rm2 = "";
			this.raport_selekcja = true;
			this.RunAlgor("NAGLOWEK1", 0);
			// Carried-over row with the previous account in konto_old and the nine running values
			// tr[0] to tr[8].
			this.DruP(
				"p16",
				"z przeniesienia",
				this.konto_old,
				"",
				"",
				"",
				"",
				this.tr[0],
				this.tr[1],
				this.tr[2],
				this.tr[3],
				this.tr[4],
				this.tr[5],
				this.tr[6],
				this.tr[7],
				this.tr[8]);
			// Upper label for the last, open-ended range.
			this.x8 = "∞";
			// Each range starts one past the previous bound, so d0 = 0, d1 = 30, d2 = 60 give the
			// headers "0 - 30" and "31 - 60".
			this.DruP(
				"p01",
				"Nazwa",
				"kontrahenta",
				"Data",
				"Termin",
				"Dni",
				"Il. dni",
				"Saldo",
				"Przeterm.",
				"Terminowe",
				ToString(this.d0) + " - " + ToString(this.d1),
				ToString(this.d1 + 1) + " - " + ToString(this.d2),
				ToString(this.d2 + 1) + " - " + ToString(this.d3),
				ToString(this.d3 + 1) + " - " + ToString(this.d4),
				ToString(this.d4 + 1) + " - " + ToString(this.d5),
				ToString(this.d5 + 1) + " - " + this.x8);
			this.DruP(new string[]
			{
				"p02",
				"Konto",
				"Nr faktury",
				"faktury",
				"płatności",
				"   ",
				"ter.pł.",
				"",
				"",
				"",
				"",
				"",
				"",
				"",
				"",
				" "
			});
		}
	}
}
