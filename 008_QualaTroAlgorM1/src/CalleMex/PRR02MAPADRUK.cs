/*
 * Calls the base map print step only when the id field is non-empty.
 */
using System.Windows.Forms;


using QualaTro.Algor;

namespace QualaTro.Algor.M1.CalleMex
{
    public class PRR02MAPADRUK : QualaTro.Algor.AlgorBase
    {
		public void A00()
{
T = base.ReadField(new string[] {
"id"});
if (!IsEmpty(T[0]))
{
base.MyMapsDruk();
}
}
    }
}
