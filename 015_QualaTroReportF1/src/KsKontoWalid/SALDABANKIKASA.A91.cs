/*
 * Sets up the page header: the report flags, the title and a month-year subtitle from mcKala and
 * rokKala, then the two nine-cell heading rows p01 and p02 that sit above the data.
 */
namespace QualaTro.Report.F1.KsKontoWalid
{
	using QualaTro.Algor;
	using System.Windows.Forms;

	public partial class SALDABANKIKASA
	{
		public void A91()
		{
			this.raport_strona = true;
			this.raport_move = true;
			this.raport_nazwa = "Weryfikacja sald";
			this.raport_selekcja = true;
			this.raport_nazwa_rm1 = ("m-c  " + this.MiesiacRok(this.mcKala, this.rokKala));
			this.raport_nazwa_rm2 = "";
			this.RunAlgor("NAGLOWEK0", 0);
			this.DruP("p01", "Symbol", "Numer", "Data", "Data", "Saldo", "aktualne ", "Saldo", "zweryfikowane", "Status     ");
			this.DruP("p02", "      ", "     ", "od  ", "do  ", " zł  ", "$$        ", "zł   ", "$$           ", "weryfikacji");
		}
	}
}
