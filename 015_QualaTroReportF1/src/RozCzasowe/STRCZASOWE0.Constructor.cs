/*
 * Gives the report class a parameterless constructor that adds no setup of its own.
 */
using System;
using Microsoft.CSharp.RuntimeBinder;
using System.Runtime.CompilerServices;
using QualaTro.Algor;
using N = System.Object;



namespace QualaTro.Report.F1.RozCzasowe
{
  public partial class STRCZASOWE0 : ReportBase
  {
    /// <summary>
    /// Only the implicit base constructor call runs here.
    /// </summary>
    public STRCZASOWE0()
    {
    }
  }
}
