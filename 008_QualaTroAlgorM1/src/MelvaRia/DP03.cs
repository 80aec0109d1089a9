/*
 * Refreshes the DP03 grid only when Combo is CBDZIEN; any other value does nothing.
 */
using QualaTro.Algor;
using System.Data.SqlClient;

namespace QualaTro.Algor.M1.MelvaRia
{
    public class DP03 : AlgorBase
    {
		public void A13()
		{
            if (Combo == "CBDZIEN")
            {
                GridRefresh("DP03");
            }
		}
    }
}
