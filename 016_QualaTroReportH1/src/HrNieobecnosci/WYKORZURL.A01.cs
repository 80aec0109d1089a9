/*
 * Prints row t as a numbered p01 line (typ "1") or a p02 line (typ "2"), adding it to t2 or t3 and
 * always to t4.
 */
using QualaTro.Algor;
namespace QualaTro.Report.H1.HrNieobecnosci;
public partial class WYKORZURL : ReportBase
{
	public void A01()
	{
		if (idfirm == "ZUP")
		{
			t[11] = t[13];
		}
		typ = t[3];
		if (typ == "1")
		{
			LineMin(1, "p02");
			p += 1;
			// Minutes t[6]+t[9] carry whole hours into t[5]+t[8]: 40+35=75 adds one hour and
			// leaves 15.
			DruP("p01", p, t[0], t[1] + " " + t[2], t[14], t[11], "P", t[4], t[5], t[6], t[7], t[8], t[9], t[4] + t[7], ToInt(t[5] + t[8] + Podloga((t[6] + t[9]) / 60)), (t[6] + t[9]) % 60);
			t2 = TablSum(t2, t);
		}
		else if (typ == "2")
		{
			DruP("p02", "", "", "", "", "", "F", t[4], t[5], t[6], t[7], t[8], t[9], t[4] + t[7], ToInt(t[5] + t[8] + Podloga((t[6] + t[9]) / 60)), (t[6] + t[9]) % 60);
		t3 = TablSum(t3, t);
			fl_b = true;
		}
		t4 = TablSum(t4, t);
	}
}
