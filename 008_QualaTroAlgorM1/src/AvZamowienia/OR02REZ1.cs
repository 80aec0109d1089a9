/*
 * Reads the id from panel OR02, passes it as text to zam.zam_obce_rez_create with a zero integer,
 * runs it, then refreshes two grids.
 */
using System.Windows.Forms;
using QualaTro.Algor;
namespace QualaTro.Algor.M1.AvZamowienia
{
    public class OR02REZ1 : AlgorBase
    {
        public void A41()
        {

            T = (object[])ReadFieldPanel("OR02", "id");

            SqlSetCommand(" SELECT zam.zam_obce_rez_create(:_id::text,0::int) ", 0);
            SqlAddParameterT("_id", T[0]);
 
            SqlOpenDml();

            // The grids refresh after the command runs, so they show its result.
            GridRefresh("OR02REZ1");
            GridRefresh("OR02REZ2");
        }
    }
    
}
