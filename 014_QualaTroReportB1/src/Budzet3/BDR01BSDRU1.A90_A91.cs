/*
 * A90 reads the company view through query slot 0 into TFirma. A91 sets the report title and flags
 * from r and tyt0, then runs the NAGLOWEK0 algorithm and moves lines.
 */
namespace QualaTro.Report.B1.Budzet3
{
	#region "using"
	using System.Windows.Forms;

	using QualaTro.Algor;
	#endregion

	public partial class BDR01BSDRU1 : ReportBase
	{
		#region "algorytm"
		public void A90()
		{
			SqlSetCommand(@"SELECT nazwa1,nazwa2,miejsce,adres,numer,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma1 ",0);
			SqlOpenQuery(0,null);
			TFirma = (object[])ReadSelect(0);
		}

		public void A91()
		{   raport_strona = true;raport_move = true;
			raport_nazwa = @"Plan i Wykonanie w roku " + r.ToString();
			raport_nazwa_rm1 = tyt0;
			raport_nazwa_rm2 = @"";
			raport_selekcja = true;
			// Runs only after all the raport_ fields above have been assigned.
			RunAlgor(@"NAGLOWEK0",0);
			LineMove(1,5);
		}
		#endregion

		#region "funkcje"
		#endregion
	}
}
