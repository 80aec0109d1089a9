using QualaTro.Algor;



namespace QualaTro.Report.M1.MgZestfakt {
  /// <summary>
  /// Report type deriving from ReportBase; everything it does comes from the base, as it overrides
  /// nothing and adds one private field.
  /// </summary>
  public partial class FASK02:ReportBase {
    private object mcxxx;

  } // end class
} // end namespace
