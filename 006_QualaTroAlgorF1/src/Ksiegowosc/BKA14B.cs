/*
 * Runs one of five currency-exchange-difference settlements in the database, chosen by the
 * KA14_typ_roznic toolbar value of the KA14 view. A00 reads that code and asks the user to
 * confirm. It then wraps a single modulf1 SQL function call between ProgressStart and ProgressStop
 * and reports completion. The settlement work happens inside those database functions; this class
 * only selects and triggers one.
 */
namespace QualaTro.Algor.F1.Ksiegowosc
{
    public class BKA14B : AlgorBase
    {

        public void A00()//wykonanie funkcji rozrliczenia różnic kusowych
        {

            // The code is compared case-sensitively against B, R, F, P and K; any other value,
            // null included, matches no branch and nothing runs.
            r = GetToolStripValue("KA14", "KA14_typ_roznic");
            
            if (r == "B")
            {
                k = ShowM("Czy wykonać funkcję różnice kursowe bilansowe ?", "Różnice bilansowe", 4, 1);
                // The settlement runs only when ShowM returns 6; any other answer leaves the
                // database untouched and shows no completion message.
                if (k == 6)
                {
                    ProgressStart();
                    // The function is invoked with SELECT and executed through SqlOpenDml; its
                    // result is not read here.
                    SqlSetCommand(" SELECT modulf1.roznice_bilansowe() ");
                    SqlOpenDml();
                    ProgressStop();
                    ShowM("Rozliczenie zakończone.", "Komunikat", 0);
                }                
            }

            // The branches are separate ifs, but r holds one value, so at most one settlement runs
            // per call.
            if (r == "R")
            {
                k = ShowM("Czy wykonać funkcję różnice kursowe rozrachunkowe?", "Różnice rozrachunkowe", 4, 1);
                if (k == 6)
                {
                    ProgressStart();
                    SqlSetCommand(" SELECT modulf1.roznice_rozrach() ");
                    SqlOpenDml();
                    ProgressStop();
                    ShowM("Rozliczenie zakończone.", "Komunikat", 0);
                }
            }

            if (r =="F")
            {
                k = ShowM("Czy wykonać funkcję różnice kursowe - metoda FIFO?", "Różnice FIFO", 4, 1);
                if (k == 6)
                {
                    ProgressStart();
                    SqlSetCommand(" SELECT modulf1.ks_konto_fifo() ");
                    SqlOpenDml();
                    ProgressStop();
                    ShowM("Rozliczenie zakończone.", "Komunikat", 0);
                }
            }

            if (r == "P")
            {
                k = ShowM("Czy wykonać funkcję różnice kursowe - środki pieniężne w banku", "Różnice środki pieniężne B", 4, 1);
                if (k == 6)
                {
                    ProgressStart();
                    SqlSetCommand(" SELECT modulf1.roznice_bilansowe_bank() ");
                    SqlOpenDml();
                    ProgressStop();
                    ShowM("Rozliczenie zakończone. ", "Komunikat", 0);
                }
            }

            if (r =="K")
            {
                k = ShowM("Czy wykonać funkcję różnice kursowe - środki pieniężne w kasie", "Różnice środki pieniężne K", 4, 1);
                if (k == 6)
                {
                    ProgressStart();
                    SqlSetCommand(" SELECT modulf1.roznice_bilansowe_kasa() ");
                    SqlOpenDml();
                    ProgressStop();
                    ShowM("Rozliczenie zakończone.", "Komunikat", 0);
                }
            }
            
                      

        }
    }
}
