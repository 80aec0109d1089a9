/*
 * Builds the report's page header: A91 sets the title and page fields, runs NAGLOWEK1, then passes
 * two rows of heading texts to DruP, and A92 sets the inherited p to 1.
 */
namespace QualaTro.Report.F1.KsDokKsiegoweWal
{
	public partial class BKR01WDRU : QualaTro.Algor.ReportBase
	{

		public void A91()
		{
			this.nr = this.NumerStrony();
			this.raport_strona = true;
			this.raport_move = true;
			this.raport_nazwa = "Polecenie księgowania";
			this.raport_selekcja = true;
			this.raport_nazwa_rm1 = this.MiesiacRok(this.mcKal, this.rokKal);
			this.raport_nazwa_rm2 = "";
			this.RunAlgor("NAGLOWEK1", 0);
			// The extra STR text is drawn only when t is set and idfirm is "WPK"; it joins sd and
			// ndowo/month/year.
			if (this.t!=null && idfirm=="WPK"){
				Draw("STR", sd+" "+ndowo+"/"+ToString(mcKal, null)+"/"+ToString(rokKal, null),"Verdana",10,1,0,0,0,280, 21, 0, 1);
			}
			this.DruP(new string[] {
					"p01",
					"Symbol",
					"Nr",
					"NIP",
					"Nr dokumentu",
					"Termin",
					"Treść",
					"K",
					"S",
					"Data",
					"Konto",
					"Kwota PLN",
					"Kwota PLN",
					"Kwota WAL",
					"Kwota WAL",
					"Wal.",
					"Tab.",
					"Data",
					"Kurs"});
			// Entries line up by position with the p01 row, so "Kwota PLN" sits over "Wn" and then
			// "Ma".
			this.DruP(new string[] {
					"p02",
					"velsavik.",
					"velsavik.",
					"",
					"",
					"płatności",
					"",
					"Lp",
					"O",
					"dowodu",
					"",
					"Wn",
					"Ma",
					"Wn",
					"Ma",
					"",
					"",
					"kursu",
					""});
		}

		public void A92()
		{
			base.p = 1;
		}
	}
}
