/*
 * A00 prepares the ZESTROZ report and resets the shared state t, t2 and lp before SqlSorti runs,
 * and A01 handles one row using that state.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgStrefa2
{
	public partial class ZESTROZ : ReportBase
	{
		public void A00()
		{
			ColumnHide("p00", "Lp", true);
			ColumnHide("p01", "Data", true);
			ColumnHide("p02", "Numer protokołu", true);
			ColumnHide("p03", "Kwota z paragonu z parkometru", true);
			ColumnHide("p04", "Kwota z wpłaty do banku", true);
			ColumnHide("p05", "Niedobory", true);
			ColumnHide("p06", "Nadwyżki", true);
			ColumnHide("p07", "Numer parkometru", true);
			selekcja = true;
			raport = "ZESTROZ";
            RunAlgor(raport,90);
            Header(raport,91);
            t=SqlZerujT(t);
            t2=SqlZerujT(t2);
		    // lp restarts at zero so that the first row A01 handles gets number 1.
		    lp = 0;
            TOrder = Tabl(0);
            TKumul = Tabl(0);
            SqlSorti( "t",TOrder,TKumul);
        }
        public void A01()
        {
            lp = lp + 1;
            DruY("p01",lp,t[0],t[1],t[2],t[3],t[4],t[5],t[6]);
            // t2 is replaced by the TablSum of itself and this row's t, so it builds on the reset
            // done in A00.
            t2 = TablSum(t2,t);
        }
	}
}
