/*
 * Sets which columns of a panel can be edited and which price columns are shown, based on master
 * record fields. A33 runs the RYSKRATY step, then either looks up a comma list of column names for
 * the panel and unlocks just those, or restores the panel's saved Enabled and Readonly settings.
 * It then calls A63, which shows plain price columns when the currency id is empty and currency
 * price columns otherwise.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Runtime.CompilerServices;
using QualaTro.Algor;
using QualaTro.Algor.M1;

namespace QualaTro.Algor.M1.CalleMex
{
    public partial class PRR01SPEC: AlgorBase
    {
        public void A33()
        {
            base.RunAlgor("RYSKRATY", 0);

            OF = (object[])ReadFieldMaster("status");

            panel = PanelName();

            if (OF[0] == 1)
            {
                SqlSetCommand(
                "SELECT display FROM kraty.parametry_kalkulacji_spec WHERE nazwa_pola = :_panel "
                , 0);
                SqlAddParameterT<string>(
                    "_panel"
                    ,panel);
                SqlOpenQuery(0, null);
                this.TBloka = (object[])ReadSelect(0);
                // Dollar signs are removed before splitting, so a value like "$a$,$b$" yields a
                // and b.
                this.TBloka[0] = this.Replace(this.TBloka[0], "$", "");
                this.TColumn = this.SplitToTabl(this.TBloka[0], ",");
                // Every column is first locked and disabled, and then the listed ones are
                // reopened; reversing this order would leave the listed columns locked.
                this.ReadOnlyColumnPanel(this.panel, true, "");
                this.ReadOnlyColumnPanel(this.panel, false, "TColumn");
                this.EnableColumnPanel(this.panel, false, "");
                this.EnableColumnPanel(this.panel, true, "TColumn");
            }
            else
            {
                this.RestoreParameterA(this.panel, "", "Enabled");
                this.RestoreParameterA(this.panel, "", "Readonly");
            }

            this.A63();
        }
        public void A63()
        {

		    IDW = (object[])ReadFieldMaster("id_ks_waluta");
		    if (this.IsEmpty(IDW[0]))
            {
			    this.HideColumn("cena_wyl", false);
			    this.HideColumn("cena_wyl_wal", true);
			    this.HideColumn("cena_umowa", false);
			    this.HideColumn("cena_umowa_wal", true);
		    }
            else
            {
			    this.HideColumn("cena_wyl", true);
			    this.HideColumn("cena_wyl_wal", false);
			    this.HideColumn("cena_umowa", true);
			    this.HideColumn("cena_umowa_wal", false);
		    
            }
        }
    }
}
