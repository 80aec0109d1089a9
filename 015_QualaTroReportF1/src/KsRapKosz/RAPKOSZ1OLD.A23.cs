/*
 * Prints the current row under its truncated account, recomputing Round columns, and adds it into
 * the running total TW23.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsRapKosz
{
    public partial class RAPKOSZ1OLD : ReportBase
{
public void A23()
{
TI = ToInt(TKumul20[1]);
TW22[iKonto] = Substring(TW22[iKonto], 0, TI);
if (TW22[iKonto] != "")
{
konto = t[9] + TW22[iKonto];
A19();
TW22[iNazwa] = TNazwa[0];
iKol = 0;
foreach (var ZZZZ in TKol) {
k = ToInt(ZZZZ) - 1                              ;
// Only column numbers 1 to 12 reach Alg, and only they advance iKol.
if ((k >= 0) && (k <= 11))
{
Alg("kol" + ZZZZ + "=" + TW22[dk + iKol]);
iKol = (iKol + 1);
}
}
iKol = 0;
foreach (var ZZZZ in TR20) {
if (Contains(ZZZZ, "Round"))
TW22[dk + iKol] = ToDecimal(Alg(ZZZZ));
iKol = iKol + 1                                  ;
}
DruTY("p03", TW22);
lp_22 = 0;
// The first row is copied rather than added.
if (lp_23 == 0)
TW23 = TablCopy(TW22);
else
TW23 = TW23 + TW22;
lp_23 = lp_23 + 1                                ;
}
}
}
}
