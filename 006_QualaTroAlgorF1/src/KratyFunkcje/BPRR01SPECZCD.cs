/*
 * Runs the price-list save algorithm and, if it reports a warning, asks the user whether to run it
 * again with _update set, then refreshes four grids and shows the resulting message.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.F1.KratyFunkcje
{
    public class BPRR01SPECZCD : AlgorBase
    {
        public void A00()
        { //ALGORYTM SPECJALNY - DO ZATWIERDZANIA PRACOWNIKOW Z DZIALU ZAMOWIEN

            //ZATWIERDZAM
            _update = false;
            // The first run has both flags cleared; only a confirmed warning leads to a second run
            // with _update set.
            _kontr = false;
            RunAlgor("ZAPISZCENNIK", 0); //zapis cen towaro
            //UWAGA
            if (StartsWith(KOM[0], "UWAGA"))
            {
                y = ShowM(KOM[0], "Komunikat", 4, 1);
                // Any answer other than 6 returns without refreshing the grids or showing the
                // final message.
                if (y == 6)
                {//YES
                    _update = true;
                    _kontr = false;
                    RunAlgor("ZAPISZCENNIK",0);
                }
                else

                    return;
            }
            // Reached when there was no warning or the user confirmed it, so KOM[0] shown below
            // comes from the last run.
            GridRefresh("PRS07Z");
            GridRefresh("PRS07K");
            GridRefresh("PRS07W");
            GridRefresh("PRS07KW");

            ShowM(KOM[0], "Komunikat", 0, 0);
        }//BPRR01
    }
}
