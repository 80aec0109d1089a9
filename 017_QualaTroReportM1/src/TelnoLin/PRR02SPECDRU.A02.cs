/*
 * Prints the running SZT, M2 and KG totals as one summary row, then zeroes them so the next group
 * starts fresh.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.Odbc;

using QualaTro.Algor;

namespace QualaTro.Report.M1.TelnoLin {
public partial class PRR02SPECDRU : ReportBase {
    dynamic suma_szt, suma_m2, suma_kg, ls;
  public  void A02(){
  DruP("p02","","","Σ   ","SZT",suma_szt,"M2",suma_m2,"KG",suma_kg);
  ls += 1;
  ns=true;//nastepna_strona
  // Cleared only after DruP has printed them.
  suma_szt = 0;
  suma_m2 = 0;
  suma_kg = 0;
  }
}//klasa:PRR02SPECDRU
}//namespace
