/*
 * Reads the KK04_ROKIMC view, settles the calculation number, runs the short algorithm and a sort,
 * then prints one DruP line for each entry after the last tq0 value not above k_pop.
 */
using QualaTro.Algor;
namespace QualaTro.Report.F1.KsKartaKalk {
public partial class KARTAKALK: ReportBase {
public void A00() {
TRead = ReadView("KK04_ROKIMC");
ShowT("TRead");
nrkalk = nrkalk;
// When nrkalk reads as the literal text nrkalk, the first value of field nrkal replaces it.
if  (ToString(nrkalk) == "nrkalk") {
T = ReadField("nrkal");
nrkalk = T[0];
}
k_pop = -1;
zle_old = "<><>";
startuj = true;
RunAlgor(raportShort,90);
przepisz = false;
analityka = "";
b = true;
c = true;
dru_zero = true;
n0 = 2;
n1 = -1;
// dru_zero is set true just above, so n1 becomes 0 and the range check below passes.
if  (dru_zero) {
n1 = 0;
n2 = 0;
}
j = 0;
TOrder = Tabl(3);
TKumul = Tabl(KALK[1]);
SqlSorti("t1", TOrder, TKumul);
if  (n1 >= 0 && n1 <= n0) {
k = 0;
k1 = -1;
k2 = k_max;
foreach (var tq in tq0) {
// k1 ends as the index of the last tq0 entry at or below k_pop (-1). With no such entry, printing
// starts at index 0.
k1 = tq <= k_pop ? k : k1;
k = k + 1;
}
for (var abc = k1 + 1; abc <= k2; abc++) {
p = "p01";
// Codes 1-6 and 9 pick the matching template, and any other code falls back to p02.
switch ((int)(tq2[abc])) {
	case 1:
		p = "p01";
		break;
	case 2:
		p = "p02";
		break;
	case 3:
		p = "p03";
		break;
	case 4:
		p = "p04";
		break;
	case 5:
		p = "p05";
		break;
	case 6:
		p = "p06";
		break;
	case 9:
		p = "p09";
		break;
	default:
		p = "p02";
		break;
}
DruP(p,"","",tq1[abc],"","","","","","","");
}
}
}
}
}
