/*
 * Logs in through BSEFAKHelper, passes the session token and reference number to Pef_Queue, then
 * sets up three supplier combo columns and refreshes the panel's grid.
 */
using System; using System.Collections; using System.Collections.Generic; using System.Data; using System.Drawing; using System.Diagnostics; using System.Windows.Forms;

namespace QualaTro.Algor.M1.SprzFunkcje
{
    public class BSEFAK1C : AlgorBase
    {
        public void A00()
        {
            string login_sessionToken;
            string login_referenceNumber;
            // If login fails, A00 stops here, so nothing is queued and the grid is not refreshed.
            if (!BSEFAKHelper.PEF_Login(this, out login_sessionToken, out login_referenceNumber)) return;
            BSEFAKHelper.Pef_Queue(this, login_sessionToken, login_referenceNumber);
            panel = PanelName();
            GridSetComboSelect("id_accountingsupplierparty");
            GridSetComboSelect("id_addresssupplier");
            GridSetComboSelect("id_contactsupplier");
            // Uses the panel value set above.
            GridRefresh(panel);
        }
    }
}
