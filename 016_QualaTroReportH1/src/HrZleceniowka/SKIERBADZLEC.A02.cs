/*
 * Adds method A02 to the partial report class; each call increases member lp by one.
 */
using QualaTro.Algor;
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;
namespace QualaTro.Report.H1.HrZleceniowka
{
    public partial class SKIERBADZLEC:ReportBase
    {
        public void A02()
        {
            lp += 1;
        }
    }
}
