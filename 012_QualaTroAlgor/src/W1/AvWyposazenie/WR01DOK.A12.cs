/*
 * Loads the master "id" field into T, then refreshes the WR01 grid with it.
 */
using Microsoft.CSharp.RuntimeBinder;
using System.Runtime.CompilerServices;
using System.Dynamic;

namespace QualaTro.Algor.W1.AvWyposazenie
{
    public partial class WR01DOK : AlgorBase
    {        
    

        public void A12()
        {
            base.T = ReadFieldMaster(new string[] { "id" });
            // Uses T[0] from the read just above, so that read must come first.
            GridRefresh("WR01", base.T[0]);
        }
    }
}
