/*
 * Passes t7 values to DruY, all of them when n0 is 2 or only t7[9] when lp_7 exceeds 1, then adds
 * t7 into t6.
 */
using QualaTro.Algor;



namespace QualaTro.Report.B1.Budzetzad
{
    public partial class BUDZETZADW1 : ReportBase
    {
		public void A02() 
		{
if (n0 == 2)
{
DruY("p01", t7[24], t7[25], t7[0], t7[1], t7[2], t7[3], t7[4], t7[5], t7[6], t7[7], t7[8], t7[9], t7[10]);
}

else 
{
if (lp_7 > 1)
{
DruY("p01", t7[24], t7[25], "", "", "", "", "", "", "", "", "", t7[9], "");
}
}
lp_7 = 0;

if (lp_6 == 0)
{
// While lp_6 is still zero, t7 is copied, giving later TablSum calls a starting total.
t6 = TablCopy(t7);
}
else
{
t6 = TablSum(t6, t7);
}

lp_6 = lp_6 + 1;
		}
    }
}
