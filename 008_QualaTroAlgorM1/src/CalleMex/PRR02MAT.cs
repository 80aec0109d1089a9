/*
 * Both handlers store a PRR02 id as :PRR02ID, then refresh the PRR02MAT grid so it reads that
 * value.
 */
using System.Windows.Forms;


using QualaTro.Algor;

namespace QualaTro.Algor.M1.CalleMex
{
    public class PRR02MAT : QualaTro.Algor.AlgorBase
    {
		public void A01()
{
st = base.GridSelRow("PRR02");
T2 = base.ReadFieldPanel(new string[] {
"PRR02",
"id"});
// Falls back to the panel's id when no PRR02 grid row is selected.
if (IsEmpty(st))
{
st = T2[0];
}
SaveView(":PRR02ID", st);
base.GridRefresh("PRR02MAT");
}

public void A33()
{
T = base.ReadFieldPanel(new string[] {
"PRR02",
"id"});
SaveView(":PRR02ID", T[0]);
base.GridRefresh("PRR02MAT");
}
    }
}
