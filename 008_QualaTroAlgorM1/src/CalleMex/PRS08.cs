/*
 * Both A00 and A03 only call the inherited CheckRTF, so the two actions behave the same.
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
  public class PRS08:AlgorBase{
    public void A00() {
      // ##Start.A00();
      CheckRTF();
      // ##End.A00();
    }
    public void A03() {
      // ##Start.A03();
      CheckRTF();
      // ##End.A03();
    }
  }
}
