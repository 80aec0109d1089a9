/*
 * Runs ZAPISZCENNIK with _update off; if KOM[0] then starts with "UWAGA", it is shown and the run
 * repeats with _update on only when ShowM returns 6, before four grids are refreshed and the final
 * message shown.
 */
namespace QualaTro.Algor.F1.KratyFunkcje
{

    using QualaTro.Algor;


    using Microsoft.CSharp;


    public class BPRR01SPECZCK : AlgorBase
    {

        public void A00()
        {

            _update = false;
            _kontr = true;
            RunAlgor("ZAPISZCENNIK",0);

            if ((StartsWith(KOM[0], "UWAGA")))
            {
                y = ShowM(KOM[0], "Komunikat", 4, 1);
                if (y == 6)
                {
                    _update = true;
                    _kontr = true;
                    RunAlgor("ZAPISZCENNIK",0);
                }
                else
                {
                    // Any other reply exits without refreshing grids.
                    return;
                }
            }
            // Reached either with no warning or after the second run.
            GridRefresh("PRS07Z");
            GridRefresh("PRS07K");
            GridRefresh("PRS07W");
            GridRefresh("PRS07KW");
            ShowM(KOM[0], "Komunikat", 0, 0);
        }

    }
}
