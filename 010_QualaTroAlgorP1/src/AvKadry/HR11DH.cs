/*
 * A01 only refreshes the HR11DH grid.
 */
namespace QualaTro.Algor.P1.AvKadry
{
    public class HR11DH : AlgorBase
    {
        public void A01()
        {
            GridRefresh("HR11DH");
        }
    }
}
