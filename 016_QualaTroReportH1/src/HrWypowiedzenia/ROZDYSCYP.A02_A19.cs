/*
 * Two report steps: A02 increments lp, and A19 issues one Draw call per value of linie, advancing
 * p by 5 before each.
 */
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;
using QualaTro.Algor;
using Microsoft.CSharp;
using Microsoft.CSharp.RuntimeBinder;
namespace QualaTro.Report.H1.HrWypowiedzenia
{
    public partial class ROZDYSCYP : ReportBase
    {
        public void A02()
        {
            lp += 1;
        }

        public void A19()
        {
            // Zero or negative linie draws nothing and leaves p unchanged.
            for (var i = 1; i <= linie; i++)
            {
                // With p at 100 and linie 2, the calls get 105 and 110.
                p += 5;
                Draw("STR", "", "Courier New", 10, 0, 0, 0, 0, 0, p, 0);
            }
        }
    }
}
