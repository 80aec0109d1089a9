/*
 * Applies one status test to three operations: A04, A06 and A11 each read status through
 * ReadFieldMaster2 and, when it is true, refuse adding, correcting or deleting by showing a
 * message and setting result to false.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
using QualaTro.Algor.M1;
namespace QualaTro.Algor.M1.LorriNix
{
    public class SR06SPEC : AlgorBase
    {

        public void A04()
        {
            // Each method keeps its read in its own field (TGr5, TGr6, TGr7), and only element 0,
            // the status value, is tested.
            TGr5 = (object[])ReadFieldMaster2("status");
            if (TGr5[0])
            {
                ShowM("Po zatwierdzeniu wpływów z parkometrów nie można dodawać!", "Sprzedaż", 0, 3);
                result = false;
            }
        }

        public void A06()
        {
            TGr6 = (object[])ReadFieldMaster2("status");
            if (TGr6[0])
            {
                ShowM("Po zatwierdzeniu wpływów z parkometrów nie można poprawiać!", "Sprzedaż", 0, 3);
                result = false;
            }
        }

        public void A11()
        {
            TGr7 = (object[])ReadFieldMaster2("status");
            if (TGr7[0])
            {
                ShowM("Po zatwierdzeniu wpływów z parkometrów nie można kasować!", "Sprzedaż", 0, 3);
                result = false;
            }
        }
    }
}
