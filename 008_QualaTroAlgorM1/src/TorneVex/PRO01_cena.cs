/*
 * Recomputes wart0 and wart2 only when cena has changed since A01 stored it in TT1, which A03
 * compares against a fresh read.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.TorneVex
{
    public class PRO01_cena : AlgorBase
    {
        public void A01()
        {
            TT1 = ReadField("cena");
        }

        public void A03()
        {
            TT2 = ReadField("cena");
            TT = ReadField2("ilosc", "cena", "wart0", "pr_marzy", "wart2");

            if (!Equals(TT1[0], TT2[0]))
            {
                if (!IsEmpty(TT2[0]))
                {
                    w0 = Round(TT[0] * TT[1], 2);
                    w2 = w0;

                    if (TT[3] != 0m)
                    {
                        // Adds pr_marzy as a percentage of w0, so w0 7.50 with pr_marzy 20 gives
                        // 9.00.
                        w2 = Round(w0 + w0 * TT[3] / 100m, 2);
                    }

                    SaveField("wart0", w0, "wart2", w2);
                }
            }
        }
    }
}
