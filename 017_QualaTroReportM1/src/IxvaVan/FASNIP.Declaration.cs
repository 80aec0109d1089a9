using System.Runtime.CompilerServices;
using System.Dynamic;
using QualaTro.Algor;

#pragma warning disable 109
#region QualaTro.Report.M1.IxvaVan.FASNIP
namespace QualaTro.Report.M1.IxvaVan
{
    public partial class FASNIP : ReportBase
    {
    }
}
#endregion
#pragma warning restore 109
