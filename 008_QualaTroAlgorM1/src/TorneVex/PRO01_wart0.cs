/*
 * Recomputes wart2 by adding a percentage markup to a value read in A03, but only when the wart0
 * read in A03 differs from the one A01 captured earlier and is not empty.
 */
using System.Windows.Forms;
using Algor = QualaTro.Algor;
using QualaTro.Algor.M1;

namespace QualaTro.Algor.M1.TorneVex
{
    public class PRO01_wart0 : AlgorBase
    {
        public void A01()
        {
            TT1 = ReadField("wart0");
        }

        public void A03()
        {
            TT2 = ReadField("wart0");
            TT = ReadField2("ilosc", "cena", "wart0", "pr_marzy", "wart2");

            if (!Equals(TT1[0], TT2[0]))
            {
                if (!IsEmpty(TT2[0]))
                {
                    w0 = TT[2];
                    w2 = w0;
                    // A zero fourth value saves the base unchanged.
                    if (TT[3] != 0m)
                    {
                        // For example, 100 with 20 gives 100 + 100 * 20 / 100 = 120, rounded to
                        // two decimals.
                        w2 = Round(w0 + w0 * TT[3] / 100m, 2);
                    }
                    SaveField("wart2", w2);
                }
            }
        }

    }
}
