/*
 * A01 and A03 both just call A33, while A04 refreshes the grid identified by the key "HR01D1A_S".
 */
namespace QualaTro.Algor.P1.AvKadry
{
    public partial class HR01D1A : AlgorBase
    {
        //Anuluj
        public void A01()
        {
            A33();
        }
        //Zamknij
        public void A03()
        {
            A33();
        }
        //Odśwież
        public void A04()
        {
            GridRefresh("HR01D1A_S");
        }
    }
}
