/*
 * Checks the potwierdzone flag against a database function and stamps confirmation details. A02
 * clears the flag and sets result to false when the function returns a message. A03 records Data()
 * and real_name once the flag is set.
 */
using QualaTro.Algor;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.CyvoDor
{
    public class OR02_potwierdzone : AlgorBase
    {
        public void A02()
        {
            T = ReadField(new string[] { "id_projekt", "potwierdzone" });
            if (T[1] == true)
            {
                SqlSetCommand(" SELECT produkcja.potwierdzenie_zamowienia(:_id_projekt::bigint) ", 0);
                SqlAddParameterT<long>("_id_projekt", T[0]);
                SqlOpenQuery(0);
                TVAL = ReadSelect(0);
                // A non-empty first value means the function refused the confirmation, and that
                // text becomes the shown message.
                if (TVAL[0] != "")
                {
                    SaveField("potwierdzone", false);
                    ShowM(TVAL[0], "Komunikat", 0, 3);
                    result = false;
                }
            }
        }

        public void A03()
        {
            TGrid = ReadField(new string[] { "potwierdzone", "d_potwierdzenia" });
            // Stamps only while d_potwierdzenia is empty, so saving again keeps the first
            // confirmation date.
            a = IsEmpty(TGrid[1]) && TGrid[0] == true;
            if (a)
            {
                SaveField(new object[] { "d_potwierdzenia", Data(), "os_potwierdzajaca", real_name });
            }
        }
    }
}
