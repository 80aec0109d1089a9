/*
 * A03 checks that the data field's year and month match rokKal and mcKal, shows a warning when
 * they differ, then refreshes the PKPREJ2 counters.
 */
using System;
using System.Windows.Forms;
using QualaTro.Algor;

// <summary> <see cref="QualaTro.Algor.AlgorBase"/> </summary>
namespace QualaTro.Algor.M1.ElnoRix
{
    // <summary> <see cref="QualaTro.Algor.AlgorBase"/> </summary>
    public class PKPREJ2_data : AlgorBase
    {

        public void A03()
        {
            TStan = ReadField(new String[] { "data", "id" });

            // An empty date skips both the check and the counter refresh.
            if (!IsEmpty(TStan[0]))
            {
                r = rokKal;
                m = mcKal;
                rg = Year(ToString(TStan[0]));
                mg = Month(ToString(TStan[0]));
                if (r != rg || m != mg)
                {
                    ShowM("Data raportu jest niezgodna z miesiącem obliczeniowym!", "SiT", 0, 2);
                }
                // This runs even after the warning, so a mismatch does not block the refresh.
                RefreshCounters("PKPREJ2");
            }
        }

    }
}
