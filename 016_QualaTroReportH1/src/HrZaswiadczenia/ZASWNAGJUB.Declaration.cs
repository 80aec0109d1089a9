using System.Runtime.CompilerServices;

using Microsoft.CSharp.RuntimeBinder;
using QualaTro.Algor;


namespace QualaTro.Report.H1.HrZaswiadczenia
{
    public partial class ZASWNAGJUB: ReportBase
    {
    }
}
