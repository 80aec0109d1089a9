/*
 * Reacts to the register chosen in the SR03 toolbar. It reads the register's document opera value
 * to set which of two SR03POZ columns is hidden. It then reads the register code to choose how the
 * SR03_id_mg_magazyny combo is filled.
 */
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace QualaTro.Algor.M1.CvSprzedaz
{
    public class SR03_id_mg_rejestry : AlgorBase
    {
        public void A07()
        {
            this.id_r = this.GetToolStripValue("SR03", "SR03_id_mg_rejestry");
            this.s1 = @"
            		SELECT velsavik.opera
            		FROM mg_rejestry rej
            		JOIN mg_dowody velsavik ON rej.id_mg_dowody = velsavik.id AND rej.id = :id_rej::bigint
            	";

            this.SqlSetCommand(this.s1);
            this.SqlAddParameterT<long>("id_rej", this.id_r);
            this.SqlOpenQuery();
            this.TOp = this.ReadSelect();
            // For opera "2" the flags are true for id_mg_slin and false for id_mg_kpr; any other
            // value swaps them.
            if (this.TOp[0] == "2")
            {
                this.HideColumn("SR03POZ", "id_mg_slin", true);
                this.HideColumn("SR03POZ", "id_mg_kpr", false);

            }
            else
            {
                this.HideColumn("SR03POZ", "id_mg_slin", false);
                this.HideColumn("SR03POZ", "id_mg_kpr", true);

            }
            this.SqlSetCommand(" SELECT rejestr from mg_rejestry where id = :id_rej::bigint ");
            this.SqlAddParameter("id_rej", this.id_r);
            this.SqlOpenQuery();
            this.TRej = this.ReadSelect();
            if (this.TRej[0] == "SPZ")
            {
                // For register SPZ the combo is limited to warehouse 02, with each label made of
                // code and name joined by a tab.
                this.ReloadComboDataSel("SR03_id_mg_magazyny", "select id as v, magazyn||'\t'||nazwa as k from mg_magazyny where magazyn='02'");
            }
            else
            {
                // all cb
                this.ReloadComboData("SR03_id_mg_magazyny");
                // Other registers reload the full combo list, then reapply permissions to it.
                this.ReloadPermissions("SR03_id_mg_magazyny");
            }
        }

    }
}
