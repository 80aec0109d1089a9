/*
 * Its one entry point, A13, passes this class's own name to the inherited GridRefresh.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.CalleMex
{
    public class PRR01ANALPLAT : AlgorBase
    {
        public void A13()
        {
             GridRefresh("PRR01ANALPLAT");
        }
    }
}
