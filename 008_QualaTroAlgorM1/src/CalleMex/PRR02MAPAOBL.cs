/*
 * When the id field is non-empty, runs the base map calculation, then inserts a refresh_panel row
 * for PRR01_MAPA with that id and sends a NOTIFY.
 */
using System.Windows.Forms;


using QualaTro.Algor;

namespace QualaTro.Algor.M1.CalleMex
{
    public class PRR02MAPAOBL : QualaTro.Algor.AlgorBase
    {
		public void A00()
{
T = base.ReadField(new string[] {
"id"});
if (!IsEmpty(T[0]))
{
base.MyMapsOblicz();
base.SqlSetCommand("insert into iksys.refresh_panel values(nextval('iksys.refresh_panel_id_seq'), current_user,'PRR01_MAP" +
"A',:_id::bigint,now(),'','U'); NOTIFY PRR01_MAPA; ", 0);
SqlAddParameter("_id", T[0]);
base.SqlOpenDml();
}
}
    }
}
