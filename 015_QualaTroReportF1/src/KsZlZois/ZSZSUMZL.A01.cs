/*
 * Handles one account row held in t1: it adjusts some columns in one special case, prints the row,
 * adds it to the KONRM and SUMRM collections, and adds its w and m columns to the running wn_b and
 * ma_b totals. konto_old carries over between calls, so rows must arrive in order.
 */
using System.Drawing.Printing;
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;
using QualaTro.Algor;



namespace QualaTro.Report.F1.KsZlZois
{
	public partial class ZSZSUMZL : ReportBase
	{
		public void A01()
		{
			base.konto_new = base.t1[19];
			// In this case column 13 is taken out of column 14 and column 15 out of column 16, and
			// the subtracted columns are then zeroed. For example, 14=100 and 13=30 become 14=70
			// and 13=0.
			if (base.idfirm == "WPK"
					&& base.roka == 2019
					&& base.mca == 104
					&& base.konto_new.Substring(0, 3) == "228"
					&& base.opcja == 9)
			{
				base.t1[14] = base.t1[14] - base.t1[13];
				base.t1[13] = 0M;
				base.t1[16] = base.t1[16] - base.t1[15];
				base.t1[15] = 0M;
			}
			if (base.idfirm == "WPK"
					&& base.roka == 2019
					&& base.mca == 104
					&& base.konto_new.Substring(0, 3) == "226"
					&& base.opcja == 9)
			{
				base.t1[14] = base.t1[14] - base.t1[13];
				base.t1[13] = 0M;
				base.t1[16] = base.t1[16] - base.t1[15];
				base.t1[15] = 0M;
			}
			base.px = (Trim(base.konto_new) == Trim(base.t1[17])) ? "p02" : "p01";
			// When the account repeats, columns 0 and 1 are blanked so that only the first row of
			// an account shows them.
			if (base.konto_old == base.konto_new)
			{
				base.t1[0] = "";
				base.t1[1] = "";
				if (base.il_linii > 0)
				{
					base.LineMove(-1, "p01");
				}
				base.il_linii = 0;
			}
			DruY(base.px, base.t1[0], base.t1[1], base.t1[2], base.t1[base.w], base.t1[base.m]);

			// Only rows whose account differs from column 17 go to KONRM, while every row goes to
			// SUMRM.
			if (Trim(base.konto_new) != Trim(base.t1[17]))
			{
				DTVAdd("KONRM", base.t1[2], base.t1[17], base.t1[base.w], base.t1[base.m]);
			}
			DTVAdd("SUMRM", base.t1[2], base.t1[17], base.t1[base.w], base.t1[base.m]);
			base.wn_b = base.wn_b + base.t1[base.w];
			base.ma_b = base.ma_b + base.t1[base.m];
			// Stored so the next call can detect a repeated account.
			base.konto_old = base.konto_new;
		}
	}
}
