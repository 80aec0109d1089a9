/*
 * A03 prints a row from t3 and accumulates it into t4; A04 then prints t4 as the total.
 */
using Microsoft.CSharp.RuntimeBinder;
using QualaTro.Algor;
namespace QualaTro.Report.B1.Budzet2 {
public partial class BUDZETFIN2:ReportBase {

public void A03() {
	DruY("p05", war1_naz + "  " + war1_opis + "  " + war1, "", "", "", "", t3[12], t3[13], t3[14], t3[15]);

	lp_3 = 0;
	// lp_4 counts A03 calls: the first copies t3, and later calls add it with TablSum.
	if (lp_4 == 0)
		t4 = TablCopy(t3);
	else 
		t4 = TablSum(t4, t3);

	lp_4 = lp_4 + 1;
}
public void A04() {
	DruY("p05", "RAZEM", "", "", "", "", t4[12], t4[13], t4[14], t4[15]);
}
}
}
