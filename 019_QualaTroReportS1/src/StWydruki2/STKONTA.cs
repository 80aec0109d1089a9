using L = QualaTro.Algor.Lst;
using QualaTro.Algor;

namespace QualaTro.Report.S1.StWydruki2 {
  public partial class STKONTA : ReportBase {
    /// <summary>
    /// Fields are object-typed initial settings; values are opaque codes kept verbatim.
    /// </summary>
    object kwotar = "KW"; object plnr = "PC"; object tap = "DB T";
  }
}
