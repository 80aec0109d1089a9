/*
 * Asks for confirmation, then links a warehouse document to a repair order through the database
 * function mg.mg_rw_zlec_naprawa. The master row's id and the current row's id go in as the two
 * BIGINT parameters, and the first returned value picks the message shown.
 */
using Microsoft.CSharp.RuntimeBinder;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.MgFunkcje
{
    public class MR01NAP: AlgorBase
    {
        public void A00()
        {
            k = ShowM("Czy dopisać dokument magazynowy do wskazanego zlecenia?", "Magazyn", 4, 1);
            // Only a return value of 6 proceeds; any other answer leaves without touching the
            // database.
            if (k == 6)
            {
                TVelsavik = ReadFieldMaster2(new[] { "id" });
                var id = ReadField2(new[] { "id" });

                SqlSetCommand(" SELECT mg.mg_rw_zlec_naprawa(:idd::BIGINT, :idz::BIGINT ) ");
                SqlAddParameter("idd", TVelsavik[0]);
                SqlAddParameter("idz", id[0]);
                SqlOpenQuery();
                TW = ReadSelect();

                // Code 0 is success: the form is closed and grid MR01 is refreshed on the master
                // id.
                if (TW[0]==0)
                {
                    ShowM("Dokument został przypisany", "Magazyn");
                    CloseSpec();
                    GridRefresh("MR01", TVelsavik[0]);
                    return;
                }

                if (TW[0] == 1)
                {
                    ShowM("Ten dokument już jest przypisany do innego zlecenia", "Magazyn",0,2);
                    return;
                }

                if (TW[0] == 2)
                {
                    ShowM("Tylko dokumenty rozchodowe lub przychodowo-rozchodowe mogą być przypisane do zlecenia naprawy!", "Magazyn", 0, 2);
                    return;
                }

                if (TW[0] == 3)
                {
                    ShowM("Do zlecenia już była wystawiona faktura - nie można dołączyc RW!", "Magazyn", 0, 2);
                    return;
                }

                // Any code other than 0 to 3 reaches this generic error message.
                ShowM("Wystąpiły błędy", "Magazyn", 0, 2);
            }
        }
    }
}
