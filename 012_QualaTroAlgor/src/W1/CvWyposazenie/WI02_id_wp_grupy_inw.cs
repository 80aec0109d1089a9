/*
 * Reads id_wp_grupy_inw, selects the wp_grupy_inw row with that id, and saves its three ids into
 * the fields of the same names.
 */
using System.Linq;

using QualaTro.Algor;
namespace QualaTro.Algor.W1.CvWyposazenie
{
    public class WI02_id_wp_grupy_inw : AlgorBase
    {
        public void A03()
        {
            T = ReadField("id_wp_grupy_inw");
            SqlSetCommand("select id_wp_rejestry,id_wp_osoby,id_wp_miejsca from wp_grupy_inw where id=:id");
            SqlAddParameterT<long>("id", T[0]);
            SqlOpenQuery();
            TN = ReadSelect();
            // TN indexes follow the select's column order.
            SaveField("id_wp_rejestry", TN[0], "id_wp_osoby", TN[1], "id_wp_miejsca", TN[2]);
        }
    }
}
