/*
 * Prepares state, runs the sorted pass through SqlSorti, then derives a percentage from tMarza3
 * into TR3 and prints the closing rows.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgObrotyMg {
public partial class MGOBROTYX: QualaTro.Algor.ReportBase {
	public void A00  () {

RunAlgor(raportShort, 89);
RunAlgor(raportShort, 90);
selekcja = true;
Header(raportShort, 91);
selekcja = false;

TOrder = Tabl(0);

TKumul = Tabl(0);

tMarza  = Tabl(decimal.Zero,  decimal.Zero);
tMarza1 = Tabl(decimal.Zero,  decimal.Zero);
tMarza2 = Tabl(decimal.Zero,  decimal.Zero);
tMarza3 = Tabl(decimal.Zero,  decimal.Zero);
licz1=0;
licz2=0;
licz3=0;

SqlSorti("t", TOrder, TKumul);

if (i_marza != -1) {
	// A zero second element yields 0 instead of dividing by zero; for example, tMarza3 = {80, 100}
	// gives (100 - 80) * 100 / 100 = 20.00.
	if (tMarza3[1] == decimal.Zero) {
		TR3[i_marza] = decimal.Zero;
	} else {
		TR3[i_marza] = Round((tMarza3[1] - tMarza3[0]) * 100 / tMarza3[1], 2);
	}
	tMarza3[0] = decimal.Zero;
	tMarza3[1] = decimal.Zero;
}

if (kumul1 != ",,") {
	DruT("p02", TR1); }
DruT("p03", TR2);
DruT("p03", TR3);
}
}
}
