/*
 * Defines an AlgorBase subclass whose A00 method passes the class's own name to Show.
 */
namespace QualaTro.Algor.F1.Sql2sqlExport {
  using System.Windows.Forms;
  using QualaTro.Algor;

  public class SQL2SQLZAKUPEXP : AlgorBase {
    public void A00() {
      Show("SQL2SQLZAKUPEXP");
    }
  } //class
} //ns
