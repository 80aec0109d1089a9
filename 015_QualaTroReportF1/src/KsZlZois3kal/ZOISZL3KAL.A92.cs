/*
 * Prints a page total, worked out as tr plus ty minus the earlier total tk, and then the new
 * running total.
 */
using QualaTro.Algor;
namespace QualaTro.Report.F1.KsZlZois3kal
{
    public partial class ZOISZL3KAL : ReportBase
    {		//A92
        public void A92()
        {		
tr = Tabl("", "", "", "", 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m);
if (fl_r) {
tr = DTVTabl("R","_");
// An empty result falls back to an all-zero row.
if (IsEmpty("tr")) {
tr = Tabl("", "", "", "", 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m);
}
}
trty=TablSum(tr,ty);
// Runs before tk is overwritten below, so tb uses the earlier total.
tb=TablSubtract(trty,tk);
tk = TablSum(tr,ty);
DruP("p11","razem strona","",tb[4],tb[5],tb[6],tb[7],tb[8],tb[9],tb[10],tb[11]);
tb = Tabl("", "", "", "", 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m);
DruP("p12",kon_rap,"",tk[4],tk[5],tk[6],tk[7],tk[8],tk[9],tk[10],tk[11]);
	}
  
    }
}
