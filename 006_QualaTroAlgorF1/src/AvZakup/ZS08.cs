/*
 * Handlers for the ZS08 contract form. A00 and A13 take the chosen contract type and read its
 * waluta flag and column lists from ks_umowy_rej. Currency columns are hidden when waluta is false
 * or null, and for idfirm ZWS or DEM panel columns are also hidden or shown. A04 refuses adding
 * when no contract type is chosen. A06 and A11 check id_ks_velsavik: editing only shows a warning,
 * while deleting is refused by setting result to false.
 */
namespace QualaTro.Algor.F1.AvZakup
{
    public class ZS08 : AlgorBase
    {
        public void A00()
        {
            x1 = version;
            // Here the contract type id comes from the view as R[0], whereas A13 reads the same
            // value from the tool strip.
            R = (object[])ReadView(":ZS08_id_ks_umowy_rej");
            if (!IsEmpty(R[0]))
            {
                // The NOT turns a false or null waluta into true, so TD[0] is true exactly when
                // the currency columns should be hidden. Coalescing the lists to empty strings
                // means SplitToTabl always receives a string.
                SqlSetCommand("SELECT not coalesce(waluta,false), coalesce(hide_column,''), coalesce(show_column,'') FROM ks_umowy_rej WHERE id = :_id");
                SqlAddParameterT<long>("_id", R[0]);
                SqlOpenQuery();
                TD = (object[])ReadSelect();
                HideColumn("ZS08", "kwota_umo_w_n", TD[0]);
                HideColumn("ZS08", "kwota_umo_w_v", TD[0]);
                HideColumn("ZS08", "kwota_umo_w", TD[0]);
                HideColumn("ZS08", "id_ks_waluta", TD[0]);
                HideColumn("ZS08", "kwota_aneksow_w", TD[0]);
                HideColumn("ZS08", "f_kwota_razem_w", TD[0]);
                if (idfirm == "ZWS" || idfirm == "DEM")
                {
                    c = ",";
                    TName1 = SplitToTabl(TD[1], c);
                    TName2 = SplitToTabl(TD[2], c);
                    // The hide_column list is passed with true and the show_column list with
                    // false, both split on commas.
                    HideColumnPanel("ZS08", true, TName1);
                    HideColumnPanel("ZS08", false, TName2);
                }
            }
        }

        public void A04()
        {
            // This local x1 is separate from the field x1 that A00 assigns.
            object x1 = GetToolStripValue("ZS08", "ZS08_id_ks_umowy_rej");
            if (IsEmpty(x1))
            {
                ShowM("Brak zdefiniowanego rodzaju umowy (Administracja --> Deklaracja Umów) - dodawanie niemożliwe.",
                    "Umowy");
                result = false;
            }
        }

        public void A06()
        {
            T = (object[])ReadField("id_ks_velsavik");
            // Unlike A11, this only warns and leaves result unchanged, so editing goes on.
            if (!IsEmpty(T[0]))
                ShowM("Umowa zaksięgowana. Można poprawiać tylko niektóre pola.", "Umowy");
        }

        public void A09()
        {
            T = (object[])ReadField("kwota_umo_n", "kwota_umo_v", "kwota_umo_w_n", "kwota_umo_w_v", "kwota_fak_n",
                "kwota_fak_v", "id_ks_velsavik");
        }

        public void A11()
        {
            T = (object[])ReadField("id_ks_velsavik");
            // A contract with a posting document (id_ks_velsavik) cannot be deleted.
            if (!IsEmpty(T[0]))
            {
                ShowM("Nie można usuwać umowy. Umowa zaksięgowana.", "Umowy");
                result = false;
            }
        }

        public void A13()
        {
            // Combo names the control that changed. Choosing a new contract type repeats the A00
            // column logic, and it returns early when nothing is selected.
            if (Combo == "ZS08_id_ks_umowy_rej")
            {
                R = GetToolStripValue("ZS08", "ZS08_id_ks_umowy_rej");
                if (IsEmpty(R))
                    return;
                SqlSetCommand("SELECT not coalesce(waluta,false), coalesce(hide_column,''), coalesce(show_column,'') FROM ks_umowy_rej WHERE id = :_id");
                SqlAddParameterT<long>("_id", R);
                SqlOpenQuery();
                TD = (object[])ReadSelect();
                HideColumn("ZS08", "kwota_umo_w_n", TD[0]);
                HideColumn("ZS08", "kwota_umo_w_v", TD[0]);
                HideColumn("ZS08", "kwota_umo_w", TD[0]);
                HideColumn("ZS08", "id_ks_waluta", TD[0]);
                HideColumn("ZS08", "kwota_aneksow_w", TD[0]);
                HideColumn("ZS08", "f_kwota_razem_w", TD[0]);

                if (idfirm == "ZWS" || idfirm == "DEM")
                {
                    c = ",";
                    TName1 = SplitToTabl(TD[1], c);
                    TName2 = SplitToTabl(TD[2], c);
                    HideColumnPanel("ZS08", true, TName1);
                    HideColumnPanel("ZS08", false, TName2);
                }
            }

            else if (Combo == "CBROK2")
            {
                // CBROK2 and CBUMST both only reload the ZS08 grid.
                GridRefresh("ZS08");
            }

            else if (Combo == "CBUMST")
            {
                GridRefresh("ZS08");
            }
        }
    }
}
