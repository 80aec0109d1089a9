/*
 * A01 refreshes the PRO15E grid and does nothing else.
 */
namespace QualaTro.Algor.P1.PlanFunkcje
{
    /// <summary>
    /// EDYCJA
    /// </summary>
    public class PRO15E : AlgorBase
    {
        public void A01()
        {
            GridRefresh("PRO15E");
        }
    }
}
