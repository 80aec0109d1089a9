/*
 * Reads the ks_excel_imp row picked in the KF10I combo, asks for confirmation using its opis text,
 * and passes its algorytm value to RunAlgor. It stops early if nothing is picked, the prompt is
 * declined, or RMKalArchiw returns true for rk and mk.
 */
using System;


namespace QualaTro.Algor.F1
{
    namespace ExcelImp
    {

        public class EXCELIMP : AlgorBase
        {
            public void A00()
            {
                Stop(true);

                this.id_alg = GetToolStripValue("KF10I", "KF10I_combo");

                if (IsEmpty(id_alg))
                {
                    return;
                }

                SqlSetCommand(@" SELECT opis, algorytm FROM ks_excel_imp WHERE id=:alg ");
                SqlAddParameterT<long>("alg", id_alg);
                SqlOpenQuery();

                // The select lists opis then algorytm, so index 0 feeds the prompt and index 1 is
                // what RunAlgor receives.
                TAlgorytm = (Object[])ReadSelect();

                k = ShowM("Czy wykonać " + TAlgorytm[0] + "?", "Księgowość", 4, 1);

                // Any ShowM result other than 6 ends the method without running anything.
                if (k != 6)
                {
                    return;
                }

                // k is reused here, so the prompt's answer is overwritten once the check has
                // passed.
                k = ksiegi;
                r = rok;
                m = mc;
                rk = rokKal;
                mk = mcKal;

                TN = RMKalArchiw("F1", rk, mk);
                // When this is true, a message is shown and RunAlgor is skipped.
                if (TN)
                {
                    ShowM("Miesiąc archiwalny! Nie można importować danych.",
                              "Księgowość", 0, 2);
                    return;
                }

                else
                {
                    RunAlgor(TAlgorytm[1], 0);
                }
            }

        }
    }
}
