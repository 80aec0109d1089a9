/*
 * Asks the user to confirm importing signed PIT 11 declarations and, on Yes, calls LoadPathPit11,
 * but only when RecCount() is above zero.
 */
using System.Windows.Forms;
#pragma warning disable 67

namespace QualaTro.Algor.P1.PlPit11;

public class PIT11IMPXML : AlgorBase
{
    public void A00()
    {
        il = RecCount();
        st = GridSelRow();

        if (il > 0)
        {
            // Either GridSelRow() result shows the same prompt and runs the same import.
            if (IsEmpty(st))
            {
                k = ShowM("Czy wykonać import podpisanych deklaracji PIT 11 ?", "Płace", (int)MessageBoxButtons.YesNo);
                if (k == (int)DialogResult.Yes) 
                    LoadPathPit11();
            }
            else
            {
                k = ShowM("Czy wykonać import podpisanych deklaracji PIT 11 ?", "Płace", (int)MessageBoxButtons.YesNo);
                if (k == (int)DialogResult.Yes) 
                    LoadPathPit11();
            }
        }
    }
}
