/*
 * Overrides Init to call Rozmiar, MarginesInit and Skala in turn with fixed arguments.
 */
using QualaTro.Algor;
using System.Drawing.Printing;

namespace QualaTro.Report.M1.TelnoLin
{
  public partial class PRR01OFERDRU : ReportBase
  {
    public override void Init()
    {
      Rozmiar(0, 0);
      MarginesInit(0, 5, 5, 2);

      Skala(100, 100);
    }
  }
}
