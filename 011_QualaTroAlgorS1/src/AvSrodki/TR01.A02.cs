/*
 * Part of TR01 whose A02 method unconditionally clears the inherited open_panel_tr01 flag.
 */
namespace QualaTro.Algor.S1.AvSrodki {
    public partial class TR01 : AlgorBase {
        public void A02() {
            base.open_panel_tr01 = false;
        }
    }
}
