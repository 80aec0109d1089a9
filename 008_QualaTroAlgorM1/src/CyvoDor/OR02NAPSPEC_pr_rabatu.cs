/*
 * Applies a percentage discount to both prices, writing cena2 and cena2w from cena1 and cena1w.
 */
using System.Windows.Forms;
using System.Data.SqlTypes;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.CyvoDor
{
    public class OR02NAPSPEC_pr_rabatu : AlgorBase
    {
        public void A02()
        {




        }
        public void A03()
        {
            TGr = ReadField2("cena1", "pr_rabatu", "cena1w", "id_mg_slin");

            // A zero discount copies the prices unchanged; for example, cena1 10.00 at 15 percent
            // gives cena2 8.50.
            if (TGr[1] != decimal.Zero)
            {
                //cena2 = cena1 - cena1*pr_rabatu/100
                c = Round(TGr[0] - TGr[0] * TGr[1] / 100m, 2);

                //cena2w = cena1w - (cena1w*pr_rabatu/100)
                cw = TGr[2] - Round(TGr[2] * TGr[1] / 100m, 2);


                // cena2 rounds the whole result, while cena2w rounds only the discount amount.
                SaveField("cena2", c, "cena2w", cw);
            }
            else
            {
                SaveField("cena2", TGr[0], "cena2w", TGr[2]);
            }
        }
    }
}
