/*
 * Validates a sales line: if the grandparent document's type is "K" and the corrected-position
 * value is zero, it shows a warning that the field must be filled.
 */
using QualaTro.Algor;
using System.Data.SqlClient;

using System.Windows.Forms;

namespace QualaTro.Algor.M1.CvSprzedaz
{
    public partial class SR01POZ_id_mg_lp_fas : AlgorBase
    {
        private dynamic TPozId;

        public void A02()
        {
            TT = (object[])ReadField2("id_mg_velsavik", "id_mg_lp_fas"); // Korygowana pozycja
            TR = (object[])ReadFieldMasterMaster("rodzaj");
            // Both conditions are needed for the warning, so a zero in TT[1] on a document of any
            // other type passes without a message.
            if (TR[0] == "K" && TT[1] == 0) {
                ShowM("Pole '" + "Korygowana pozycja" + "' musi być wypełnione", "Sprzedaż", MessageBoxDefaultButton.Button1, Buttons.bCancel);
            }
        }
    }
}
