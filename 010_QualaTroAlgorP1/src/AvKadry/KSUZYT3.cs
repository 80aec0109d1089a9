/*
 * Passes the grid's selected row and the HS25 panel's id to iksys.kadry_uzyt_wydruki, then
 * refreshes HS25 at that id.
 */
namespace QualaTro.Algor.P1.AvKadry
{
    public class KSUZYT3 : AlgorBase
    {
        public void A02()
        {
            st = GridSelRow();
            R1=(object[]) ReadFieldPanel("HS25","id");
            // Nothing runs when the panel has no id.
            if(!IsEmpty(R1[0]))
            {
                SqlSetCommand(@" SELECT iksys.kadry_uzyt_wydruki(:_st::text,:_id::int8) ",0);
                SqlAddParameterT<string>("_st", st);
                SqlAddParameter("_id", R1[0]);
                SqlOpenQuery(0);
                S = (object[])ReadSelect(0);
                GridRefresh("HS25", R1[0]);
            }
        }
    }
}
