/*
 * Refreshes the PRR02MM grid when handler A32 runs.
 */
using System.Windows.Forms;


using QualaTro.Algor;

namespace QualaTro.Algor.M1.CalleMex
{
    public class PRR02MM : QualaTro.Algor.AlgorBase
    {
		public void A32()
{
base.GridRefresh("PRR02MM");
}
    }
}
