/*
 * Queries iksys.users for the :osoba row and hides button BKP12S2X when the first selected value
 * is false.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.F1.AvKsiegowosc
{
    public class KP12S2 : AlgorBase
    {
        public void A00()
        {
            // coalesce turns a null is_service into false, so the button is hidden then too.
            SqlSetCommand(@" select coalesce(is_service,false) from iksys.users where osoba=:osoba ");
            SqlOpenQuery(0);
            OS = ReadSelect(0);
            if (!OS[0]) { HideButton("BKP12S2X", true); }
        }
    }
}
