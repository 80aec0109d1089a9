/*
 * Refreshes the TP07 grid each time A00 runs, with no flag or condition checked.
 */
using System.Data.SqlClient;

using QualaTro.Algor;

namespace QualaTro.Algor.S1.AvSrodki
{
    #region TP07
    public class TP07 : AlgorBase
    {
        public void A00() // Monitoring otwarcia tpodzrod_trcar
        {
            GridRefresh("TP07");
        }

    }
    #endregion
}
