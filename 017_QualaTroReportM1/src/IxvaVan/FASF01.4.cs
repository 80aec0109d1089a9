using System.Runtime.CompilerServices;
using QualaTro.Algor;
using QualaTro.Tag;
using QualaTro.Utility;
using Microsoft.CSharp.RuntimeBinder;

namespace QualaTro.Report.M1.IxvaVan
{
    public partial class FASF01 : ReportBase
    {
        /// <summary>
        /// Adds no setup of its own; the ReportBase constructor still runs first.
        /// </summary>
        public FASF01()
        {
        }
    }
}
