/*
 * Checks and applies a percentage discount on a sales line: A02 rejects a positive discount when
 * the price list blocks discounts for the item, and A03 derives cena2 and cena2w from cena1 and
 * cena1w.
 */
#region USING

using System.Windows.Forms;

#endregion

namespace QualaTro.Algor.M1.CvSprzedaz
{
    public class SR01POZ_pr_rabatu : AlgorBase
    {
        public void A02()
        {
            TGr = ReadField("cena1", "pr_rabatu", "cena1w", "id_mg_slin");
            TCen = ReadFieldMasterMaster2("id_mg_cennik");
            // A null price list becomes 0 and skips the block check.
            TCen[0] = Coalesce(TCen[0], 0);

            if (TCen[0] != 0)
            {
                SqlSetCommand(" SELECT coalesce(rabat_blokada,false) FROM mg_ceny WHERE id_mg_slin=:sli AND id_mg_cennik=:idc ");
                SqlAddParameterT<long>("sli", TGr[3]);
                SqlAddParameter("idc", TCen[0]);
                SqlOpenQuery();
                TB = ReadSelect();
                // Fails only for a positive discount on a blocked item; a missing row passes.
                if (IsSelect)
                    if (TB[0] && TGr[1] > 0)
                    {
                        ShowM("Dla wybranego indeksu nie można stosować rabatu!", "Sprzedaż");
                        result = false;
                    }
            }
        }

        public void A03()
        {
            TGr = ReadField2("cena1", "pr_rabatu", "cena1w", "id_mg_slin");

            if (TGr[1] != 0.0M)
            {
                // Example: cena1 100 with pr_rabatu 15 gives 85.00.
                c = Round(TGr[0] - TGr[0] * TGr[1] / 100.0M, 2);
                // Only the discount amount is rounded here.
                cw = TGr[2] - Round(TGr[2] * TGr[1] / 100.0M, 2);
                SaveField("cena2", c, "cena2w", cw);
            }
            else
            {
                SaveField("cena2", TGr[0], "cena2w", TGr[2]);
            }
        }
    }
}
