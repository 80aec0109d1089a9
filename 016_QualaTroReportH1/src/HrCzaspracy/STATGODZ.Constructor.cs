/*
 * Gives the STATGODZ report a public parameterless constructor that only runs the ReportBase
 * constructor and adds no setup of its own.
 */
using QualaTro.Algor;
using Microsoft.CSharp.RuntimeBinder;
using System.Runtime.CompilerServices;
using Binder = Microsoft.CSharp.RuntimeBinder.Binder;

namespace QualaTro.Report.H1.HrCzaspracy
{
    public partial class STATGODZ : ReportBase
    {
        public STATGODZ() : base()
        {
        }
    }
}
