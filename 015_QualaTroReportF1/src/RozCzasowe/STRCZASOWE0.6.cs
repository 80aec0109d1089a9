using System;
using Microsoft.CSharp.RuntimeBinder;
using System.Runtime.CompilerServices;
using QualaTro.Algor;
using QualaTro.Algor.Report;
using QualaTro.Root.Safe;
using U = QualaTro.Aut.Curr.CurrUser;
using E = QualaTro.Data;
using N = System.Object;
using RC = QualaTro.Algor.ReportConst;
using Root = QualaTro.Data;



namespace QualaTro.Report.F1.RozCzasowe
{
  public partial class STRCZASOWE0 : ReportBase
  {
    /// <summary>
    /// Adds no setup of its own; the implicit call to ReportBase's parameterless constructor runs
    /// first.
    /// </summary>
    public STRCZASOWE0()
    {
    }
  }
}
