/*
 * Prints the gap between wn and ma on a new line when both are nonzero, and sets fl_pers only when
 * that line is printed.
 */
using System.Data.SqlTypes;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq.Expressions;
using System.Dynamic;

using Microsoft.CSharp.RuntimeBinder;

using QualaTro.Algor;
using QualaTro.Report;

using System.Runtime.CompilerServices;

namespace QualaTro.Report.F1.KsZlZois2
{
	public partial class ZOISZL2 : ReportBase
	{
		public void A10()
		{
			this.fl_pers = false;
			if (wn != 0 && ma != 0)
			{
				// Ties take this branch and print 0. For example, wn=5, ma=3 puts 2 in the
				// next-to-last column, while wn=3, ma=5 puts 2 in the last.
				if (wn >= ma)
				{
					this.LineMove(-1, 1);
					DruP(px, "", "", "", "", "", "", "", "", "", "", "", wn - ma, "");
					this.fl_pers = true;
					return;
				}
				this.LineMove(-1, 1);
				DruP(px, "", "", "", "", "", "", "", "", "", "", "", "", ma - wn);
				this.fl_pers = true;
			}
		}
	}
	// end of class ZOISZL2
}
