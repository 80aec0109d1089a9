/*
 * A77 sets whether the kwota_s column shows, based on typ_kalk_s.
 */
namespace QualaTro.Algor.M1.LanraVan {
    using System.Windows.Forms;
  
    public class PRR01_typ_kalk_s: AlgorBase {
        public void A77() {
            T = ReadField2("typ_kalk_s");
            dynamic td = T;
            // Values 1 and 3 unhide kwota_s and make it the current cell; any other value hides
            // it.
            if ((td[0] == 1 || td[0] == 3))
    { HideColumn("kwota_s", false); PanelSetCurrentCell("kwota_s"); }
            else
    { HideColumn("kwota_s", true); }
    }
    }
}
