/*
 * Passes two report rows to DruP, each with eight values: the "Razem" total row from t2, then the
 * "Akcyza" row from t2a.
 */
using System.Runtime.CompilerServices;

using QualaTro.Algor;
using Microsoft.CSharp.RuntimeBinder;
namespace QualaTro.Report.M1.MgStany
{
    public partial class MGPRSTANZ : QualaTro.Algor.ReportBase
    {


        /// <summary>
        /// Indexed 0 to 7 and bound at runtime, so it must hold eight entries before A02 runs.
        /// </summary>
        private dynamic t2a;

        public void A02()
        {
            // Razem
            DruP("p02", "Razem", "", "", "", t2[0], t2[1], t2[2], t2[3], t2[4], t2[5], t2[6], t2[7]);

            // Akcyza
            DruP("p12", "", "Akcyza", "", "", t2a[0], t2a[1], t2a[2], t2a[3], t2a[4], t2a[5], t2a[6], t2a[7]);
        }
    }
}
