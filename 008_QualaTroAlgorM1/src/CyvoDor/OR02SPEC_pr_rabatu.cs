/*
 * Applies the percentage discount in pr_rabatu to prices cena1 and cena1w, saving the results as
 * cena2 and cena2w.
 */
using QualaTro.Algor;
using System.Windows.Forms;
namespace QualaTro.Algor.M1.CyvoDor
{
    public class OR02SPEC_pr_rabatu : AlgorBase
    {
        public void A02()
        {
        }
        public void A03()
        {
            TGr = ReadField2("cena1", "pr_rabatu", "cena1w", "id_mg_slin");
            if (TGr[1] != 0m)
            {
                c = Round(TGr[0] - (TGr[0] * TGr[1]) / 100m, 2);
                // Unlike c, only the discount amount is rounded before subtracting, so cw keeps
                // the precision of cena1w.
                cw = TGr[2] - Round((TGr[2] * TGr[1]) / 100m, 2);
                SaveField("cena2", c, "cena2w", cw);
            }
            else SaveField("cena2", TGr[0], "cena2w", TGr[2]);
        }
    }
}
