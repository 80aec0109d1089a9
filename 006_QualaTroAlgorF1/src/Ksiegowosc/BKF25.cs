/*
 * Posts purchase exchange-rate differences for a period after a yes/no prompt by calling the
 * database function modulf1.pkrozlzak, then reports the status it returns.
 */
using System.Data.OleDb;
using System.Windows.Forms;

namespace QualaTro.Algor.F1.Ksiegowosc
{
    public class BKF25 : AlgorBase //222-11-03-11 - generowanie różnic kursowych
    {
        public void A00()
        {
            k = ShowM("Czy wykonać księgowanie różnic zakupu w miesiącu " + MiesiacRok(mcKal, rokKal) + " ?", "Komunikat",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (k == 6)
            {
                ProgressStart();
                // The names bind the parameters, so the order of the SqlAddParameter calls need
                // not follow their order in the SQL.
                SqlSetCommand(" SELECT modulf1.pkrozlzak(:rk::smallint,:mk::smallint,:r::smallint,:m::smallint,:ks::smallint); ");
                SqlAddParameter("r", rok);//smallint
                SqlAddParameter("m", mc); //smallint
                SqlAddParameter("rk", rokKal);//smallint
                SqlAddParameter("mk", mcKal); //smallint
                SqlAddParameter("ks", ksiegi);
                SqlOpenQuery();
                B = ReadSelect();
                ProgressStop();
                // A first column that is empty means success, and "a" means an archived period
                // with nothing posted. Any other value shows no message.
                if (B[0] == "")
                {
                    ShowM("Księgowanie różnic zakończone.", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if(B[0] == "a") ShowM("Rok i mc archiwalny - księgowanie nie zostało wykonane.", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
    }

   
}
