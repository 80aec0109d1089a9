/*
 * Reloads the budgeting variant for the register selected in the toolbar, together with the
 * current year and books, and either hides the eight sub columns when the register has no variant
 * or resets subGrid and passes control to A00.
 */
using System;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Windows.Forms;
using Microsoft.CSharp.RuntimeBinder;

namespace QualaTro.Algor.B1.AvBudzetowanie
{
    public partial class COMBOSUB:AlgorBase
    {
        public void A22()
        {
            this.TQ = this.Tabl(new Object[] { 0, 0, 0 });
            this.TQ[0] = this.GetToolStripValue("NN01", "NN01_id_na_zlec_rejestry");
            this.TQ[1] = this.rok;
            this.TQ[2] = this.ksiegi;
            if (this.IsEmpty(this.TQ[0]))
            {
                return;
            }
            // Returns only when the id, year and books all equal the values from the last run, so
            // changing any one of them reruns the query.
            if (!(!Equals(this.TQ[0], this.old_id_mg_rejestry) || !Equals(this.TQ[1], this.old_rok) || !Equals(this.TQ[2], this.old_ksiegi)))
            {
                return;
            }
            // The values are cached before the query runs, so a later call with the same selection
            // returns early whatever this call ends up doing.
            this.old_id_mg_rejestry = this.TQ[0];
            this.old_rok = this.TQ[1];
            this.old_ksiegi = this.TQ[2];
            this.s1 = "\r\n            \t\t\tSELECT rej_s.wariant, 'S' as modul\r\n            \t\t\tFROM na_zlec_rejestry rej_n\r\n            \t\t\tLEFT JOIN mg_rejestry rej_s ON rej_n.id_mg_rejestry = rej_s.id\r\n            \t\t\tWHERE rej_n.id=:_id\r\n            \t\t";
            this.SqlSetCommand(this.s1);
            this.SqlAddParameter("_id", this.TQ[0]);
            this.SqlOpenQuery(0, null);
            this.WarMod = this.ReadSelect(0);
            // With no row, both variant and module become empty strings.
            if (!this.IsSelect)
            {
                this.WarMod = this.Tabl(new Object[] { "", "" });
            }
            else
            {
                this.WarMod[0] = this.Coalesce(this.WarMod[0], "");
                this.WarMod[1] = this.Coalesce(this.WarMod[1], "");
            }
            this.my_modul = this.WarMod[1];
            this.Wersja_RK = this.Tabl(this.WarMod[0], this.TQ[1], this.TQ[2]);
            // An empty variant, from a missing row or a null column, hides every sub column and
            // skips A00.
            if (this.WarMod[0] == "")
            {
                this.IsSub = false;
                this.HideColumn("sub1", true);
                this.HideColumn("sub2", true);
                this.HideColumn("sub3", true);
                this.HideColumn("sub4", true);
                this.HideColumn("sub5", true);
                this.HideColumn("sub6", true);
                this.HideColumn("sub7", true);
                this.HideColumn("sub8", true);
                return;
            }
            this.subGrid = false;
            this.A00();
        }
        
    }
}
