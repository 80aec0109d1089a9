/*
 * Handlers for PKPREJ2SPEC: A11 stores the current row's id, and A12 acts on that id, reloads Tpoz
 * and Tdow, and conditionally runs step 40.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Data.SqlClient;
using QualaTro.Algor;
using System.Data.OleDb;
namespace QualaTro.Algor.M1.DalmeLor
{
public partial class PKPREJ2SPEC : AlgorBase
{
public void A11()
{
Rpoz = (object[])ReadField(new string[] { "id" });
}
public void A12()
{
// Relies on Rpoz having been set by an earlier A11 call.
DTVRemove("Rpoz", ToString(Rpoz[0]));
DTVSum("Rpoz","Rdow","my_dowod"); iRec=PosCP(0); if ((iRec > (-1))) { Rpoz = (object[])ReadField(new string[] { "id" });
Tpoz=DTVTabl("Rpoz", ToString(Rpoz[0])); }
else {
// Used when PosCP returns -1, so Rpoz still holds the previous id.
Tpoz=DTVTabl("Rpoz", "-1"); };
Tdow=DTVTabl("Rdow", "my_dowod"); if ((TablCount((Tpoz))>0))
{ RunAlgor("PKPREJ2SPEC",40); }
GridRefresh("PKPREJ2SPEC");
}
public void A33()
{
RunAlgor("PKPREJ2SPEC",1);
}
}
}
