/*
 * Looks up the import algorithm registered as IMPHOL, asks for confirmation, and runs it unless
 * the current year and month are archived for F1.
 */
namespace QualaTro.Algor.F1.ExcelImp
{
    public class KF14EXP : AlgorBase
    {
        public void A00()
        {
            SqlSetCommand(@" SELECT opis, algorytm FROM ks_excel_imp WHERE algorytm='IMPHOL' ");
            SqlOpenQuery();
            // TAlgorytm[0] is opis and TAlgorytm[1] is algorytm, following the query's column
            // order.
            TAlgorytm = ReadSelect();

            if (IsSelect)
            {
                k = ShowM("Czy wykonać " + TAlgorytm[0] + "?", "Księgowość", 4, 1);

                // Continues only when ShowM returns 6; any other answer ends silently.
                if (k == 6)
                {
                    TN = RMKalArchiw("F1", rokKal, mcKal);

                    if (TN)
                    {
                        ShowM("Rok Miesiąc archiwalny! Nie można importować danych.", "Księgowość", 0, 2);
                    }
                    else
                    {
                        // Runs the algorithm named in the algorytm column.
                        RunAlgor(TAlgorytm[1], this, 0);
                    }
                }
            }
            else
            {
                ShowM("Brak definicji algorytmu wczytującego", "Księgowość", 0, 2);
            }
        }
    }
}
