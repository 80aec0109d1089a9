/*
 * Reads cena1, pr_rabatu and cena1w, then saves cena2 and cena2w as those prices reduced by
 * pr_rabatu percent and rounded to two places, or unchanged when pr_rabatu is zero.
 */
namespace QualaTro.Algor.M1.CyvoDor
{
    public class OR01SPEC_pr_rabatu : AlgorBase
    {
        public void A02()
        {
        }

        public void A03()
        {
            // wczytuj pola
            TGr = ReadField("cena1", "pr_rabatu", "cena1w", "id_mg_slin");

            // jeżeli:
            if (TGr[1] != 0M)
            {
                // wyliczenie ceny2
                c = Round(TGr[0] - (TGr[0] / 100 * TGr[1]), 2);

                // Same reduction for the third field, e.g. 200 with 15 gives 200 - 30 = 170.00.
                cw = Round(TGr[2] - (TGr[2] / 100 * TGr[1]), 2);

                // zapisw 2 pliki
                SaveField("cena2", c, "cena2w", cw);
            }
            // inaczej:
            else
            {
                // zapisw 2 pliki
                SaveField("cena2", TGr[0], "cena2w", TGr[2]);
            }
        }
    }
}
