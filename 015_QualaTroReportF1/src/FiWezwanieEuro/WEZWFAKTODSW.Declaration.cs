using System.Drawing.Printing;
using System.Diagnostics.SymbolStore;
using QualaTro.Algor;

namespace QualaTro.Report.F1.FiWezwanieEuro
{
  public partial class WEZWFAKTODSW : ReportBase
  {

  }
}
