/*
 * Prints one group of report lines per row t1, adding a heading block only when t1[0] differs from
 * konto_old. It then prints the stored rows under a key built from t1[0] and t1[2], sums their
 * fields 18 and 19, and prints check and total lines from those sums and counts.
 */
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;
using System.Dynamic;
using System.Linq.Expressions;

using QualaTro.Algor;
namespace QualaTro.Report.F1.KsZlAnalityka3
{
public partial class KP05ODRUANAL:ReportBase
{
public void A01 ()
{
// Rows with no fields are skipped, leaving all state unchanged.
if (TablCount(t1) < 1)
return;
konto_new = t1[0];
nazwa_kon = t1[1];
// konto_old persists between calls, so consecutive rows with the same t1[0] share one heading.
if (konto_new != konto_old)
{
konto_old = konto_new;
konto_str = "";
nazwa_str = "";
LineMove(-1, "p04");
DruP (new[] {"p04", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", ""});
DruP ("p02", t1[11], "", "", "", "", "", "", "", "", "", "", "", "", "", "P", t1[3], t1[4]);
LineMove(-1, "p02");
if (dru)
DruP ("e02", "", "", "", "", "", t1[1], "", "", "", "", "", "", "", "", "", "", "");
else
DruY ("e02", "", "", "", "", "", t1[1], "", "", "", "", "", "", "", "", "", "", "");
wn_b += t1[3];
ma_b += t1[4];
konto_str = konto_new;
nazwa_str = nazwa_kon;
}
o_wn = 0M;
o_ma = 0M;
lp_dekr = 0;
// The separator line is skipped only when both roka equals rokb and mca equals mcb.
if (!(roka == rokb && mca == mcb))
{
LineMove(-1, 1);
DruP ("p08", "", "", "*** " + t1[2] + " ***", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
}

keyT = "Q" + t1[0] + t1[2];
if (dru)
DTVDru (keyT, "p01", "TQ");
else
DTVDruY (keyT, "p01", "TQ");
lp_dekr = DTVCount (keyT);
r = DTVCount (keyT);
for (int i=1; i<=r; i++)
{
keyV = DTVReadKeyV (keyT, i);
t = DTVTabl (keyT, keyV);
o_wn += t[18];
o_ma += t[19];
}
// b1 counts mismatches from 0 to 2; if only the field-19 sum differs from t1[6], b1 is 1 and the
// "O" line prints.
b1 = (t1[5] != o_wn ? 1 : 0) + (t1[6] != o_ma ? 1 : 0);
if (b1 > 0)
{
DruP ("p03", t1[11], "", "", "", "", "", "", "", "", "", "", "", "", "", "O", o_wn, o_ma);
lp_b=lp_b+1;
}
if (lp_dekr > 1)
{
DruP ("p03", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "M", t1[5], t1[6]);
}
wn_b += t1[5];
ma_b += t1[6];
if (lp_dekr > 0)
{
DruP ("p03", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "N", t1[7], t1[8]);
}
b2 = (t1[7] != 0M ? 1 : 0) + (t1[8] != 0M ? 1 : 0);
// The "*" line needs both t1[7] and t1[8] non-zero; one zero gives b2 of 1 and skips it.
if (b2 == 2)
{
DruP ("p03", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "*", t1[9], t1[10]);
}

}

}
}
