/*
 * Overrides the base report's Init so that it calls Rozmiar with 0 and 0, then Skala with 1 and
 * 100.
 */
#region Imports

using QualaTro.Algor;
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;

#endregion

namespace QualaTro.Report.H1.HrOdprawy
{
  public partial class ODPOSMIERT : ReportBase
  {
    #region Overrides of ReportBase

    public override void Init()
    {
      Rozmiar(0, 0);
      Skala(1, 100);
    }

    #endregion
  }
}
