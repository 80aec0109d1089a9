/*
 * Runs only when RecCount is above zero: after confirmation it asks for a contractor filter and a
 * declaration kind, sets validation flags and runs the PIT8CV5XML algorithm.
 */
using System.Windows.Forms;
using QualaTro.Algor;
using System.IO.Pipes;

namespace QualaTro.Algor.P1.Pit8cv5xml
{
    public class BKS24BW : AlgorBase
    {
        public void A00()
        {
            il = RecCount();
            if (il > 0)
            {
                k = ShowM("Czy chcesz walidować deklaracje PIT 8C ?", "XML", 4, 1);
                if (k != 6)
                {
                    return;
                }
                lp = 0;
                lp_p = 0;
                nrkontr = MyInputBox("TextBox", "Wprowadź nr kontrahenta np. ^12345|^34567|^56789 lub puste ", "", "");
                korekta = MyInputBox("TextBox", "Wprowadź numer deklaracji (0-zwykła, 1-korekta) lub puste ", "", "");
                waliduj = true;
                // waliduj true and save false are assigned, with the counters and both inputs,
                // before RunAlgor is called.
                save = false;
                RunAlgor("PIT8CV5XML", 0);
                ShowM("Walidacja deklaracji jest zakończona.", "", 0, 0);
            }
        }
    }
}
