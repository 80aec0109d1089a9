/*
 * Blocks correction in A06 and deletion in A11 once the status field read through ReadField2 is
 * true; a false status leaves result unchanged.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
using QualaTro.Algor.M1;
namespace QualaTro.Algor.M1.LorriNix
{
    public class SR06 : AlgorBase
    {

        public void A06()
        {
            TGr1 = (object[])ReadField2("status");
            if (TGr1[0])
            {
                ShowM("Po zatwierdzeniu wpływu z parkometrów nie można poprawiać!", "Sprzedaż", 0, 3);
                result = false;
            }
        }

        public void A11()
        {
            TGr1 = (object[])ReadField2("status");
            // Same test as A06; only the message differs, naming deletion.
            if (TGr1[0])
            {
                ShowM("Po zatwierdzeniu wpływu z parkometrów nie można kasować!", "Sprzedaż", 0, 3);
                result = false;
            }
        }
    }
}
