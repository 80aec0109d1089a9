/*
 * Prints a block twice with the sum R+R2 formatted and passed through Slownie or SlownieW; those
 * values are computed only when j is 0.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgFakturaSql
{
	public partial class GFAKTURASQL : ReportBase
	{
		
public void A40()
{
if (j==0)
{
R2=DTVRead("PVAT",
"__",
2);
format2=Format(R+R2,maska)+c_pln;
if (c_zwal=="Z")
slownie2=Slownie(R+R2);
else
slownie2=SlownieW(R+R2,symbw,"/100");
tp40=Tabl(-1,-1,-1,-1,-1,2);
}
LineMove(-1,"a12");
DruP("a12");
LineMove(1,1);
// Loops twice, giving AutoMin 0, then 1.
for(int k=0;k<2;k++)
{
AutoMin(k);
DTVDru("PVAT",
"a13",
"tp40");
LineMove(1,"e02");
DruP("e02",
c_kwota_do_zaplaty,
format2);
DruY("e03",
c_slownie,
slownie2);
}
}
	}
}
