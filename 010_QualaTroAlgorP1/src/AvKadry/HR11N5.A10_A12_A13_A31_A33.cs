/*
 * A10 runs database functions for the current record's id and then calls A03 and refreshes the
 * HR11N5 grid, while A12, A13, A31 and A33 only call A03.
 */
namespace QualaTro.Algor.P1.AvKadry
{
    public partial class HR11N5 : AlgorBase
    {
        public void A10()
        {
            // When x is 6, kadry.podziel_kurch runs on T[2] and the grid is refreshed before the
            // id is read.
            if (x == 6)
            {
                SqlSetCommand(" SELECT kadry.podziel_kurch( :_id_kurch::bigint, 'ka_urlopy_plan'::text ) ");

                SqlAddParameter("_id_kurch", T[2]);

                SqlOpenDml();
                GridRefresh("HR11N5");
            }
            // TNEW[0] is the id that both kadry.urlop_planowanie and the final grid refresh use.
            TNEW = (object[])ReadField(new string[] { "id" });

            SqlSetCommand(" SELECT kadry.urlop_planowanie(:_id::bigint) ");
            SqlAddParameter("_id", TNEW[0]);
            SqlOpenDml();

            A03();
            GridRefresh("HR11N5", TNEW[0]);
        }
        public void A12() { A03(); }
        public void A13() { A03(); }
        public void A31() { A03(); }
        public void A33() { A03(); }
    }
}
