/*
 * When the grid has rows, passes the current row's nr_rap, cast to int2, to the database function
 * place.renumeracja_paski, then refreshes grid PA06.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.P1.Place
{
    public class BPA06R : AlgorBase
    {
        public void A00()
        {
            il = RecCount();
            if (il > 0)
            {
                T = ReadField ("nr_rap");
                SqlSetCommand (" SELECT place.renumeracja_paski(:_cb:: int2)", 0);
                SqlAddParameter ("_cb", T[0]);
                SqlOpenDml();
            }
            // Runs even when the grid is empty.
            GridRefresh ("PA06");
        }
    }
}
