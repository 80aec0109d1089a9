/*
 * A02, A03 and A21 each fill tp through Tabl, pass a named view, a template and "tp" to DTVDru,
 * then remove that view; A20 calls DruT only when analit is set.
 */
using System.Drawing.Printing;  
using QualaTro.Algor; 
 
namespace QualaTro.Report.F1.Zaliczki  
{  
	public partial class ZALICZKIP : ReportBase  
	{
		public void A02() //Wiersze podsumowania zaliczki
		{
			tp = Tabl (-1, 4, -1, 1, 2, 3);
			DTVDru("PODSUM", "p06", "tp");
			DTVRemove("PODSUM");
		}
		public void A03() //Wiersze podsumowania zaliczki rejestracji
		{
			tp = Tabl (-1, 4, -1, 1, 2, 3);
			DTVDru("PODSUMREJ", "p09", "tp");
			DTVRemove("PODSUMREJ");
		}
		public void A20() //Zaliczka v3
		{
            if (analit)
				DruT("p03", t2);
		}
		public void A21() //Rozliczenie zaliczki
		{
			// Of these methods, only A21 sets p1 before its DTVDru call.
			p1 = 1;
			tp = Tabl (-1, -1, -1, 1, -1, 2, -1, -1, 4);
			DTVDru("PODSALDO", "p05", "tp");
			DTVRemove("PODSALDO");
		}
	}
}
