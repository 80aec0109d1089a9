/*
 * Raises k_max by one and folds tq[0], tq[1] and tq[2] into tq0, tq1 and tq2 through TablAdd.
 */
using System;
using QualaTro.Algor;
using static System.Console;
namespace QualaTro.Report.F1.KsKartaKalk
{
	public partial class KARTAKALK : ReportBase
	{
public void A31()
{
	k_max = k_max + 1;
	// Each TablAdd result is stored back, so the next A31 call builds on it.
	tq0 = TablAdd(tq0, tq[0]);
	tq1 = TablAdd(tq1, tq[1]);
	tq2 = TablAdd(tq2, tq[2]);
}
	}
}
