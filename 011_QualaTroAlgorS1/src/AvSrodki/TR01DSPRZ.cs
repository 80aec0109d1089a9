/*
 * Action handlers for the TR01DSPRZ grid: A01 reloads it, A06 sets result to false, and A10 passes
 * an id read by ReadField to a database function, then reloads both grids.
 */
namespace QualaTro.Algor.S1.AvSrodki
{
    public class TR01DSPRZ:AlgorBase
    {
        public 
        void A01()
        {
           
            GridRefresh("TR01DSPRZ");



        }
        public 
        void A06()
        {
           
  result=false;



        }
        public 
        void A10()
        {
           
            T = ReadField(new string [] {"id", "id_st_stdow"});
            SqlSetCommand("select st.przeszacowanie_velsavik(:_id::bigint)", 0);
            // T[0] is the id, because "id" is the first of the two field names passed to
            // ReadField.
            SqlAddParameter("_id", T[0]);
            SqlOpenDml();

            GridRefresh("TR01DSPRZ");
            GridRefresh("TR01DS");



        }
    }
}
