using QualaTro.Algor;
using QualaTro.Db;
using QualaTro.Misc.Basis.Climgmt;
using QualaTro.Misc;

using B = QualaTro.Db.Basis;

using SLDH = QualaTro.Globcontext.StmLibDesHash;
using FLDH = QualaTro.Globcontext.FldLibDesHash;
using ST = QualaTro.Misc.Stammdata;
using ID = QualaTro.Db.Stammdata;
using BI = QualaTro.Fibu.Bilanz;

namespace QualaTro.Report.M1.MgZestfakt {
  /// <summary>
  /// Report type deriving from ReportBase; everything it does comes from the base, as it overrides
  /// nothing and adds one private field.
  /// </summary>
  public class FASK02:ReportBase {
    private object mcxxx;

  } // end class
} // end namespace
