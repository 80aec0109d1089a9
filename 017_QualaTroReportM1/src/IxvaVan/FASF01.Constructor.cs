/*
 * Gives the partial class FASF01, derived from ReportBase, an empty public parameterless
 * constructor.
 */
using System.Runtime.CompilerServices;
using QualaTro.Algor;
using Microsoft.CSharp.RuntimeBinder;

namespace QualaTro.Report.M1.IxvaVan
{
    public partial class FASF01 : ReportBase
    {
        public FASF01()
        {
        }
    }
}
