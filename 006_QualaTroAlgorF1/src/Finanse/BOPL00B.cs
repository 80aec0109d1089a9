/*
 * Asks the user a yes/no question, then opens records of wpx_oplaty_config through
 * LargeObjectShow, each keyed by joining T[1] and T[2] from ReadField with a one-digit suffix:
 * suffixes 2 to 5 when k is 6, otherwise only suffix 1.
 */
using QualaTro.Algor;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using System.Windows.Forms;
using QualaTro.Algor.F1;

namespace QualaTro.Algor.F1.Finanse
{
    public class BOPL00B : AlgorBase
    {

        public void A00()
        {

            T = ReadField("id", "oddz", "zlew");

            k = ShowM("Czy oczytać szablony opłaty zmiennej ?", "Komunikat", 4, 1);

            // Any answer other than 6 falls to the else branch.
            if (k == 6)
            {
                // Each call reuses c1, so it must be set before its call; suffix 2 gives the key
                // T[1] + T[2] + "2".
                c1 = "2";
                LargeObjectShow("wpx_oplaty_config", -1,
                    T[1] + T[2] + c1, -1);

                c1 = "3";
                LargeObjectShow("wpx_oplaty_config", -1,
                    T[1] + T[2] + c1, -1);
                
                
                c1 = "4";
                LargeObjectShow("wpx_oplaty_config", -1,
                    T[1] + T[2] + c1, -1);

                c1 = "5";

                LargeObjectShow("wpx_oplaty_config", -1,
                    T[1] + T[2] + c1, -1);
            }
            else
            {
               
                c1 = "1";
                LargeObjectShow("wpx_oplaty_config", -1, T[1] + T[2] + c1, -1);
            }
        }
    }

}
