/*
 * Refreshes the grid named PRP07Z1 through the inherited GridRefresh method.
 */
namespace QualaTro.Algor.M1.CalleMex
{
    public class PRP07Z1 : AlgorBase
    {
        public void A01()
        {
            GridRefresh("PRP07Z1");
        }
    }
}
