/*
 * Prints a register subtotal row from t3, adds its columns 6–9 into t4, then resets t3 for the
 * next register.
 */
using QualaTro.Algor;

namespace QualaTro.Report.N1.NaStany
{
    public partial class NASTANIN : ReportBase
    {
        public void A03()
        {
            DruP("p02", "", "Razem rejestr " + t3[0], "", "", "", "", t3[6], t3[7], t3[8], t3[9], "");
            // This must run before t3 is reset below, or this register's amounts are lost from t4.
            t4[6] = t4[6] + t3[6];
            t4[7] = t4[7] + t3[7];
            t4[8] = t4[8] + t3[8];
            t4[9] = t4[9] + t3[9];
            // Text slots become empty and slots 5–9 become zero.
            t3 = Tabl(new object[12]{"","","","","",(object) 0,(object) 0,(object) 0,(object) 0,(object) 0,"",""});
        }
    }
}
