/*
 * A91 sets report flags and titles from nap, KALK[0] and the month and year, runs NAGLOWEK1, then
 * prints TO, TM and TO.
 */
using QualaTro.Algor;




namespace QualaTro.Report.F1.KsKartaKalk3
{
    public partial class KARTAKALK3:ReportBase
    {
        
		dynamic nap;

		public void A91()
		{
			raport_strona = true;
			raport_move = true;
			// KALK must hold at least one entry, or indexing [0] throws.
			raport_nazwa =  nap +      KALK[0].nrTD_REF  +   "       " ;
			raport_nazwa_rm1 = MiesiacRok((int)p_mcKal)  + " r." +  p_rokKal ;
			raport_nazwa_rm2 = "";
			raport_selekcja = true;
			
			RunAlgor("NAGLOWEK1");
		    LineMove(1, 5);
			DruT(TO);
			LineMove(-1, "p11");
			DruT(TM); LineMove(-1, "p12");
			DruT(TO);
			
        }






	}


}
