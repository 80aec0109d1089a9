/*
 * Asks a yes/no question and, on Yes, runs the database function ocynk.pobierz_wysylki, shows any
 * message it returns, then refreshes grid PRA05 on the Ocynkownia form.
 */
using System.Windows.Forms;

 

namespace QualaTro.Algor.M1.OcFunkcje
{
    public class BOCF01 : AlgorBase
    {
        public void A00()
        {
            k = ShowM("Czy pobrać nowe wysyłki do ocynkowni ?", "Ocynkownia", MB.YesNo, MBI.Question);
            if (k == 6)
            {   
                SetCursor(2, "Zintegrowany System Zarządzania Eden", "Trwa pobieranie", 2);
                SqlSetCommand(" SELECT ocynk.pobierz_wysylki() ");
                SqlOpenQuery();
                KOM = ReadSelect();
                // The first returned value is shown only when it is non-empty.
                if (!IsEmpty(KOM[0]))
                {
                    ShowM(KOM[0], "Ocynkowania", 0, 0);
                }

                GridRefreshForm("Ocynkownia", "PRA05");
            }
        }
    }
}
