/*
 * Sets which grid columns are shown and editable, based on values read for the current record. It
 * reads opera and id_ks_waluta from the master, then the sale's rodzaj and id_kontr_perso, then
 * that kontr_perso's jmiar_przel flag. Each query uses a value from the one before it.
 */
namespace QualaTro.Algor.M1.DalmeLor
{
    public partial class PKPREJ3POZA : AlgorBase
    {
        public void A01()
        {
            TGr = ReadFieldMaster2("opera", "id_ks_waluta");
            Ta = ReadFieldMasterMaster("id_mg_sprzedaz");
            RunAlgor("COMBOSUB", 23);
            // Ta[0] is the sale id. Slot 2 returns rodzaj, which the id_mg_lp_fas test uses, and
            // id_kontr_perso, which the next lookup uses.
            SqlSetCommand(" SELECT rodzaj,id_kontr_perso FROM mg_sprzedaz sprz WHERE sprz.id=:id_sprz ");
            SqlAddParameterT<int>("id_sprz", Ta[0]);
            SqlOpenQuery(2);
            TKor = ReadSelect(2);
            // The LEFT JOIN and coalesce turn a missing kontr row or a null jmiar_przel into
            // false.
            s1 = $@"
            		SELECT coalesce(jmiar_przel,false)
            		FROM kontr_perso kp
            		LEFT JOIN kontr k ON kp.id_kontr = k.id
            		WHERE kp.id = :id_k_p
            	";
            SqlSetCommand(s1);
            SqlAddParameter("id_k_p", TKor[1]);
            SqlOpenQuery(0);
            TPr = ReadSelect(0);

            if (TGr[0] == "2")
            {
                HideColumn("id_mg_slin", true);
                HideColumn("id_mg_kpr", false);
                HideColumn("nazwa", true);
                HideColumn("nazwa2", false);
                EnableColumn("id_mg_jmiar", false);
            }
            else
            {
                // "U" or "K" reverses the "2" layout and enables id_mg_jmiar. Any other value
                // shows only id_mg_slin and leaves id_mg_jmiar's enabled state unchanged.
                if (TGr[0] == "U" || TGr[0] == "K")
                {
                    HideColumn("id_mg_slin", false);
                    HideColumn("id_mg_kpr", true);
                    HideColumn("nazwa", false);
                    HideColumn("nazwa2", true);
                    EnableColumn("id_mg_jmiar", true);
                }
                else
                {
                    HideColumn("id_mg_slin", false);
                    HideColumn("id_mg_kpr", true);
                    HideColumn("nazwa", true);
                    HideColumn("nazwa2", true);
                }
            }

            // Only rodzaj "F" hides id_mg_lp_fas. Otherwise the column is shown and made a combo
            // select.
            if (TKor[0] == "F")
                HideColumn("id_mg_lp_fas", true);
            else
            {
                HideColumn("id_mg_lp_fas", false);
                GridSetComboSelect("id_mg_lp_fas");
            }

            if (TPr[0])
            {
                HideColumn("id_mg_przeliczniki", false);
                HideColumn("ilosc_przel", false);
            }
            else
            {
                HideColumn("id_mg_przeliczniki", true);
                HideColumn("ilosc_przel", true);
            }

            // A positive id_ks_waluta shows the cena1w and cena2w columns. Zero or a negative
            // value shows cena1 and cena2 instead.
            if (TGr[1] > 0)
            {
                HideColumn("cena1", true);
                HideColumn("cena2", true);
                HideColumn("cena1w", false);
                HideColumn("cena2w", false);
            }
            else
            {
                HideColumn("cena1", false);
                HideColumn("cena2", false);
                HideColumn("cena1w", true);
                HideColumn("cena2w", true);
            }

            A03();
        }

    }
}
