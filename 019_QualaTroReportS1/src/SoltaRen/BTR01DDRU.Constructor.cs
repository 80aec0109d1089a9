/*
 * Gives this partial report class a public parameterless constructor that does nothing beyond
 * calling the ReportBase parameterless constructor.
 */
#region namespaces


using Microsoft.CSharp.RuntimeBinder;

using System.Runtime;
using System.Runtime.CompilerServices;


using System.Diagnostics.CodeAnalysis;

using QualaTro.Algor;

#endregion namespaces
namespace QualaTro.Report.S1.SoltaRen
{
    public partial class BTR01DDRU : ReportBase
    {

        public BTR01DDRU() : base()
        {
        }

    }
}
