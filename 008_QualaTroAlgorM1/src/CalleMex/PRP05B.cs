/*
 * Calls the inherited HideColumn on the my_own_sort column, passing true.
 */
namespace QualaTro.Algor.M1.CalleMex
{
    public class PRP05B : AlgorBase
    {

        public void A00()
        {
            HideColumn("my_own_sort", true);
        }

    }
}
