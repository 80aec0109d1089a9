/*
 * Shows or hides grid columns and a button according to the opera and typdo values of the
 * mg_dowody row whose id is read from the toolbar; for company WPK, stores fixed konto values on
 * RW or ZW documents.
 */
using System.Windows.Forms;

using Microsoft.CSharp.RuntimeBinder;

namespace QualaTro.Algor.M1.NorvoMex {
    public partial class MR01:AlgorBase {
        public void A00() {
            velsavik=GetToolStripValue("MR01", "MR01_id_mg_dowody");
            SqlSetCommand(" SELECT opera, typdo FROM mg_dowody WHERE id=:idd ");
            SqlAddParameterT<long>("idd", velsavik);
            SqlOpenQuery();
            TOp=ReadSelect();
            // TOp[0] is opera and TOp[1] is typdo, in the order of the SELECT.
            if (TOp[0]=="1"||TOp[0]=="5") {
                HideColumn("id_ks_faz", false);
                HideColumn("id_mg_zam_obce", true);
                HideColumn("id_mg_zam_wlasne", false);
                HideButton("BMR01ROZB", false);
            } else {
                // id_ks_faz stays visible outside opera 1 or 5 only for opera 2 or typdo PZK.
                if (TOp[0]=="2"||TOp[1] == "PZK") {
                    HideColumn("id_ks_faz", false);
                } else {
                    HideColumn("id_ks_faz", true);
                }
                HideColumn("id_mg_zam_obce", false);
                HideColumn("id_mg_zam_wlasne", true);
                HideButton("BMR01ROZB", true);
            }
            // id_mg_pojazdy is hidden whatever the opera.
            HideColumn("id_mg_pojazdy", true);

        }
        public void A05() {

            if (idfirm == "WPK") {
                Tid=ReadField("id_mg_dowody");
                SqlSetCommand("select typdo from mg_dowody where id=:_id");
                SqlAddParameterT<long>("_id", Tid[0]);
                SqlOpenQuery();
                var R=ReadSelect();
                // Tests typdo of the current row's document, not the toolbar's.
                if (Contains(R[0], "RW")||Contains(R[0], "ZW")) {
                    SaveField("konto", "5", "konto2", "411");
                }
            }
        }
    }
}
