/*
 * A51 accumulates amount t[3] per currency t[4] and into s; A62 emits the per-currency "WALUTA"
 * totals, then resets both.
 */
namespace QualaTro.Report.H1.Delegacje{
	public partial class BHR20CSDRU2:QualaTro.Algor.ReportBase{
		public void A51(){

DruP("p02",t[1],t[2],t[3],t[4],t[5]);

DTVAdd("WALUTA",t[4],t[3],"Razem");

s=(s+t[3]);
wal=t[4];
}
public void A62(){

tp=Tabl(-1,3,2,1,-1);
DTVDru("WALUTA","p03","tp");
s=0;
DTVRemove("WALUTA");
}
	}
}
