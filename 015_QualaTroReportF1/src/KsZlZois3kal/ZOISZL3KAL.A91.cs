/*
 * Sets the flags and names for the turnover-and-balances report, runs the header routine that
 * matches the page orientation, then prints the title line and two column-header lines.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsZlZois3kal
{
	public partial class ZOISZL3KAL : ReportBase
	{

		#region Start_algora960

		public  void A91()
		{
			    raport_strona = true;
			    raport_move = true;
			    raport_nazwa = "Zestawienie obrotów i sald";
			    raport_nazwa_rm1 = nazwa_rm1;
			    raport_nazwa_rm2 = nazwa_rm2;
			    raport_selekcja = true;
			    // Orientation 1 selects NAGLOWEK1, and any other value selects NAGLOWEK0.
			    if (orientacja == 1)
			    {
			        RunAlgor("NAGLOWEK1", 0);
			    }
			    else
			    {
			        RunAlgor("NAGLOWEK0", 0);
			    }
			    il_linii = 0;
			    DruP("p11", beg_rap,"", tk[4],tk[5],tk[6], tk[7],tk[8], tk[9], tk[10], tk[11]);
			    // beg_rap is overwritten only after p11 has printed it, so this p11 call still
			    // shows the earlier value.
			    beg_rap = "z przeniesienia";
			    // The p21 and p22 lines form a two-row header, with each label on p21 sitting
			    // above its Wn and Ma pair on p22.
			    DruP("p21","Konto", "Nazwa konta", "Bilans","otwarcia","Obroty","m-ca", "Obroty","roczne","Saldo","");
			    DruP("p22","     ", "           ", "Wn","Ma","Wn","Ma","Wn","Ma","Wn","Ma");
			
		}
		#endregion Start_algora960
	}
}
