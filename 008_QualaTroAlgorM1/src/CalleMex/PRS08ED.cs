/*
 * A00 only calls the inherited RtfEdytor; the class adds no state or other actions.
 */
using Microsoft.CSharp;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Data.Odbc;
using QualaTro.Algor;
using Npgsql;
using NpgsqlTypes;
using QualaTro.Algor.M1;
// ##Start.DeclareUsing();
// ##End.DeclareUsing();
namespace QualaTro.Algor.M1.CalleMex{
  public class PRS08ED:AlgorBase{
    public void A00() {
      // ##Start.A00();
      RtfEdytor();
      // ##End.A00();
    }
  }
}
