/*
 * Applies the percentage discount to both prices read from the record and saves them, or copies
 * them unchanged when the discount is zero.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.M1.CyvoDor
{
    public class OR02NAPSPEC2_pr_rabatu : AlgorBase
    {

        public void A03()
        {
            TGr = ReadField2("cena1", "pr_rabatu", "cena1w", "id_mg_slin");
            if (TGr[1] != 0m)
            {
                c = Round((TGr[0] - TGr[0] * TGr[1] / 100m), 2);
                // Only the discount amount is rounded here, so cw keeps the precision of TGr[2],
                // unlike c.
                cw = TGr[2] - Round((TGr[2] * TGr[1] / 100m), 2);
                SaveField("cena2", c, "cena2w", cw);
            }
            else
            {
                SaveField("cena2", TGr[0], "cena2w", TGr[2]);
            }

        }
    }
}
