/*
 * Recomputes wart2 from wart0 plus the pr_marzy percentage, only when pr_marzy differs from the
 * value A01 stored earlier, so A01 must run before A03.
 */
namespace QualaTro.Algor.M1.TorneVex
{
    using QualaTro.Algor;

    public class PRO01_pr_marzy : AlgorBase
    {
        public void A01()
        {
            TT1 = ReadField("pr_marzy");
        }

        public void A03()
        {
            TT2 = ReadField("pr_marzy");
            TT = ReadField2("ilosc", "cena", "wart0", "pr_marzy", "wart2");

            if (!Equals(TT1[0], TT2[0]))
            {
                w0 = TT[2];
                w2 = w0;

                if (TT[3] != 0M)
                {
                    // For example, wart0 200 with pr_marzy 15 gives 200 + 30 = 230.00.
                    w2 = Round((w0) + (w0) * (TT[3]) / 100M, 2);
                }

                SaveField("wart2", w2);
            }
        }
    }
}
