/*
 * Prints a row labelled Razem with the four kw_ amounts, then adds each of them into its matching
 * rkw_ total.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.FiWezwanieEuro
{
public partial class BFR05DRU0W : ReportBase
{


public void A12()
{
LineMove(-1,"p03");
DruP("p03","","","","","","","","","","","","","","");
DruP("p02",
"" ,
"" ,
"" ,
"" ,
"Razem",
"" ,
kw_fak,
kw_ods,
kw_fakw,
kw_odsw);
rkw_fak = rkw_fak + kw_fak;
rkw_ods = rkw_ods + kw_ods;
rkw_fakw = rkw_fakw + kw_fakw;
rkw_odsw = rkw_odsw + kw_odsw;


}
}
}
