/*
 * Adds entries to the revenue and expense book for year rok and month mc by calling the database
 * function modulf1.ksiega. It stops first if the month is archived, if Haslo2 fails or if the user
 * does not confirm. A first result value of 0 refreshes grid KR10 and reports success; any other
 * value shows an error.
 */
using QualaTro.Algor;
using System;
using System.Windows.Forms;

namespace QualaTro.Algor.F1.Ksiegowosc
{
    public class BKF13 : AlgorBase
    {
        public void A00()
        {
            TN = RMArchiw("F1", rok, mc);
            if (TN)
            {
                ShowM("W miesiącu archiwalnym nie dopisywać do Książki przychodów i rozchodów !", "Komunikat", MessageBoxButtons.OK, 2);
                return;
            }

            // If Haslo2 returns false, the method ends without any message.
            b = Haslo2();
            if (!b)
                return;

            k = ShowM("Czy wykonać dopisanie do Książki przychodów i rozchodów za " + MiesiacRok(mcKal, rokKal) + " ?", "Komunikat", MessageBoxButtons.YesNo, 1);
            // The SQL call runs only when ShowM returns 6.
            if (k == 6)
            {
                SqlSetCommand(" SELECT  modulf1.ksiega(:r::smallint,:m::smallint)");
                SqlAddParameter<Int16>("r", rok);
                SqlAddParameter<Int16>("m", mc);
                SqlOpenQuery(0);
                TW = ReadSelect(0);

                // Only the first value read back decides the outcome; 0 means success.
                if ( TW[0] == 0)
                {
                    GridRefresh("KR10");
                    ShowM("Dopisanie zakończone", "Księgowość", MessageBoxButtons.OK, 0);
                }
                else
                {
                    ShowM("Wystąpiły błędy", "Księgowość", MessageBoxButtons.OK, 3);
                }
            }
        }
    }
}
