/*
 * Reads a shipment number from the SR01FAK toolbar and reloads the SR01FAK grid from the current
 * user's table, grouped on grupa1 and filtered by nr_wysylki when a number is given.
 */
using System.Windows.Forms;
using Microsoft.SqlServer.Server;
using System.Data.SqlClient;
using System.Data.Sql;
using System.Data.SqlTypes;

namespace QualaTro.Algor.M1.LanraVan {
    public class SR01FAK_findwys : AlgorBase{

        public void A03() {
            r = this.rokKal;
            m = this.mcKal;
            findwys = GetToolStripValue("SR01FAK", "SR01FAK_findwys");
            // A lone +, *, ( or ) ends the method without reloading the grid.
            if ((findwys == "+") || (findwys == "*") || (findwys == "(") || (findwys == ")")) return;
            wh = "";
            // An empty value, or one equal to the control's name, leaves wh empty, so every row is
            // selected.
            if (Length(findwys) > 0 && findwys != "SR01FAK_findwys") {
                // Doubling quotes keeps the value one SQL literal, e.g. O'B becomes 'O''B'.
                wh = wh + " nr_wysylki='" + ToString(findwys).Replace("'", "''") + "' ";
            }
            _from = " kraty.wysylki_faktury_kontr_" + user;
            GridSelect(this, "SR01FAK", "*", _from, wh, "", "", "", "  grupa1 ");
        }
    }
}
