/*
 * Asks the user to confirm a PIT export and, on Yes, calls SavePathPit11. The prompt wording
 * depends on whether GridSelRow() reported a selection.
 */
using System.Windows.Forms;
#pragma warning disable 67

namespace QualaTro.Algor.P1.PlPit11;

public class PIT11EXPXML : AlgorBase
{
    public void A00()
    {
        il = RecCount();
        st = GridSelRow();

        // With a RecCount() of zero, no prompt is shown and nothing is exported.
        if (il > 0)
        {
            if (IsEmpty(st))
            {
                k = ShowM("Czy wykonać eksport PIT-ów ?", "Płace", (int)MessageBoxButtons.YesNo);
                if (k == (int)DialogResult.Yes) 
                    SavePathPit11();
            }
            else
            {
                k = ShowM("Czy wykonać eksport zaznaczonych PIT-ów ?", "Płace", (int)MessageBoxButtons.YesNo);
                if (k == (int)DialogResult.Yes) 
                    SavePathPit11();
            }
        }
    }
}
