using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgFakturaWz {
	/// <summary>
	/// Wydruk faktury WZ
	///</summary>
	public partial class WZFAKTURA2: QualaTro.Algor.ReportBase {
	    /// <summary>
        /// Aktualizacja kto wydrukowal
        /// </summary>
        public void A44() {
            // Records the printing user's linked person on this document row; a login with no
            // v_users match sets osoba_print to null.
            SqlSetCommand(@" UPDATE mg_velsavik SET osoba_print = (SELECT osoba from iksys.v_users where user_name = (SELECT current_user)) WHERE id = :SR01VELSAVIK.id ", 0);
            // Runs the UPDATE set above.
            SqlOpenDml();
        }
    }
}
