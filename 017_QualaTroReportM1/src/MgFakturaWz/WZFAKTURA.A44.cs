using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgFakturaWz
{
    public partial class WZFAKTURA : ReportBase
    {

        public void A44()
        {
            // Records the printing user: the connected database login is mapped to its osoba via
            // iksys.v_users.
            SqlSetCommand(" UPDATE mg_velsavik SET osoba_print = (SELECT osoba from iksys.v_users where user_name = (SELECT current_user)) WHERE id = :SR01VELSAVIK.id ", 0);
            // Runs the UPDATE above; only the mg_velsavik row matching SR01VELSAVIK.id changes.
            SqlOpenDml();
        }
    }
}
