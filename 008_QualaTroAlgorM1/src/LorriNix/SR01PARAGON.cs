/*
 * Runs database function mg.paragon_faktura_temp through the base class's SQL helpers, then
 * refreshes the SR01PARAGON grid.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.LorriNix
{
    public class SR01PARAGON : AlgorBase
    {
        #region SR01PARAGON

        public void A01()
        {
            SqlSetCommand(" SELECT mg.paragon_faktura_temp()", 0);
            SqlOpenDml();
            // The refresh comes after the call, so the grid reloads once the function has run.
            GridRefresh("SR01PARAGON");
        }

        #endregion
    }
}
