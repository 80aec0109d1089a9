/*
 * Prints the contractor and overall VAT tables, each followed by the table passed to DTVSum as its
 * target, named like the source plus "=".
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.Zakup
{
 public partial class RAPORTA10 : ReportBase
 {
 public void A02()
 {
  tp=Tabl(-1,-1,-1,-1,-1,-1,3,4,5,6);
  DTVDru("VATKONTR","p06","tp");
  DTVSum("VATKONTR","VATKONTR=","Razem:",nazwa_kontr);
  tp=Tabl(-1,-1,-1,-1,-1,1,3,4,5,6);
  DTVDru("VATKONTR=","p04","tp");
  LineMove(-1,"p04");
  DruP("p10",nazwa_kontr,"","","","","","","","","");
  // Removal has to come after both prints, because they read these tables.
  DTVRemove("VATKONTR");
  DTVRemove("VATKONTR=");
 }
 public void A03()
 {
  LineMin(1,"p04");
  LineMin(4,"p05");
  tp=Tabl(1,-1,-1,-1,-1,-1,3,4,5,6);
  DTVDru("VATPRAC","p09","tp");
  tp=Tabl(-1,-1,-1,-1,-1,-1,3,4,5,6);
  DTVDru("VATRAZEM","p05","tp");
  // Unlike the sum in A02, this call passes no nazwa_kontr, and these tables are not removed here.
  DTVSum("VATRAZEM","VATRAZEM=","Ogółem:");
  tp=Tabl(-1,-1,-1,-1,-1,1,3,4,5,6);
  DTVDru("VATRAZEM=","p04","tp");
 }
 }
}
