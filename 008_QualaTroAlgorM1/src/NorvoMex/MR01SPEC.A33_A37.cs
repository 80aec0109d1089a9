/*
 * A33 first calls A03, then reads five fields from "opera" into TGr. It shows the
 * id_mg_zam_wlasne_poz column with a combo of that order's positions only when the third field is
 * nonzero. A37 sets the report and printer names.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using Microsoft.VisualBasic;

namespace QualaTro.Algor.M1.NorvoMex
{
    public partial class MR01SPEC:AlgorBase
    {
        public void A33()
        {

            A03();
            TGr = ReadFieldMaster2("opera", "id_mg_dowody", "id_mg_zam_wlasne", "id_mg_magazyny", "id_ks_waluta");
            // TGr[2] holds id_mg_zam_wlasne, the third requested field; zero hides the column.
            if (((TGr[2]) != 0))
            {
                HideColumn("id_mg_zam_wlasne_poz", false);
                // The combo takes id as v and lporz as k, filtered to positions of the order in
                // TGr[2].
                sel = "select id as v, lporz as k, id_mg_zam_wlasne as \"|MR01.id_mg_zam_wlasne\" from mg_zam_wlasne_poz " + " where id_mg_zam_wlasne=" + this.ToString(Convert.ToInt64(TGr[2]));
                GridSetComboSelect("id_mg_zam_wlasne_poz", sel);
            }
            else
            {
                HideColumn("id_mg_zam_wlasne_poz", true);
            }
        }

        public void A37()
        {

            // dodatkowy wydruk
            raportDruk = "BMR01SPECKK1";
            drukarkaName = "MAGAZYN";
        }
    }
}
