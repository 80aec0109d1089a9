/*
 * Overrides the base report's Init so that it calls Rozmiar with two zeros.
 */
namespace QualaTro.Report.H1.HrZaswiadczenia {
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using QualaTro.Algor;

public partial class SKIERBAD : ReportBase {
  public override void Init() {
    Rozmiar(0, 0);
  }

}
}
