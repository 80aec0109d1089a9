using QualaTro.Algor;

namespace QualaTro.Report.S1.StWydruki2 {
  public partial class STKONTA : ReportBase {
    /// <summary>
    /// Fields are dynamic initial settings; values are opaque codes kept verbatim.
    /// </summary>
    dynamic kwotar = "KW"; dynamic plnr = "PC"; dynamic tap = "DB T";
  }
}
