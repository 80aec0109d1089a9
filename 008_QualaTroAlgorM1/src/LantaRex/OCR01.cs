/*
 * Refuses to add an offer while the OCR01 year value read from the toolstrip is still a dot.
 */
using System.Windows.Forms;
using Microsoft.VisualBasic;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.LantaRex
{
    public class OCR01 : AlgorBase
    {

        public void A04()
        {
            combo = GetToolStripValue("OCR01", "OCR01_rok_kal");
            // Only an exact single dot blocks; an empty value passes.
            if (combo == ".")
            {
                ShowM("Nie można dodawać oferty. Najpierw wybierz właściwy rok.", "Komunikat", 0, 2);
                result = false;
            }
        }
    }
}
