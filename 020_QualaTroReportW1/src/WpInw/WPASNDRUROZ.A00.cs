/*
 * Sets up report WPASNDRUROZ. It registers columns p00 to p08 with their captions through
 * ColumnHide, resets suma and t2, runs algorithms 90 and 91, sets header 91, then calls SqlSorti
 * on "t".
 */
using System.Dynamic;
using QualaTro.Report.W1;
using QualaTro.Algor;

namespace QualaTro.Report.W1.WpInw
{
	public partial class WPASNDRUROZ : ReportBase
	{
		public void A00()
		{
             ColumnHide("p00","Lp", true);
             ColumnHide("p01","Nr inwentarzowy", true);
             ColumnHide("p02","Nazwa", true);
             ColumnHide("p03","J.m.", true);
             ColumnHide("p04","Cena", true);
             ColumnHide("p05","Ilość spisana", true);
             ColumnHide("p06","Stan kartotek", true);
             ColumnHide("p07","Różnice ilość", true);
             ColumnHide("p08","Różnice wartość", true);
			 suma = 0;
			 t2 = Tabl( 0,0,0,0);
			 raport = "WPASNDRUROZ"; RunAlgor( raport, 90); RunAlgor( raport, 91); Header( raport, 91);
			 // TOrder (7) and TKumul (0) are built only after the algorithm runs and are passed
			 // together to SqlSorti.
			 TOrder = Tabl( 7 );
			 TKumul = Tabl( 0 );
			 SqlSorti( "t", TOrder, TKumul);
		}
	}
}
