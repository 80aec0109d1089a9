/*
 * Stores the current database user's person in osoba_print of the mg_velsavik row whose id is
 * SR01VELSAVIK.id.
 */
using QualaTro.Algor;
namespace QualaTro.Report.M1.MgFakturaWz
{
	public partial class WZFAKTURA1: ReportBase
	{
		public void A44()
		{
			// The person is looked up in iksys.v_users by matching user_name to current_user.
			SqlSetCommand(
				 " UPDATE mg_velsavik SET osoba_print = (SELECT osoba from iksys.v_users where user_name = (SELECT current_user)) WHERE id = :SR01VELSAVIK.id ", 0);
			// Executes the update statement set by the previous SqlSetCommand call.
			SqlOpenDml();
		}
	}
}
