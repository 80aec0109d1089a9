/*
 * Hides the my_own_sort column by calling HideColumn when A01 runs.
 */
namespace QualaTro.Algor.P1.AvKadry
{
    public class HS20A : AlgorBase
    {
        public void A01()
        {
            HideColumn("my_own_sort", true);
        }
    }
}
