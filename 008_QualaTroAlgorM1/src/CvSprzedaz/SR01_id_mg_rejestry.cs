/*
 * Looks up the b_waluty and b_paragony flags of the mg_rejestry row selected in the SR01 tool
 * strip, then shows or hides SR01 columns and buttons to match and reloads the ldekr combo.
 */
using System.Windows.Forms;
using Telbetix;
using QualaTro;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.CvSprzedaz
{
    public class SR01_id_mg_rejestry: AlgorBase
    {
        public void A07()
        {
            id_r = GetToolStripValue("SR01", "SR01_id_mg_rejestry");
            // coalesce turns a null flag into false, so a null b_waluty hides the columns and a
            // null b_paragony hides the buttons.
            SqlSetCommand(@" SELECT coalesce(b_waluty,false),coalesce(b_paragony,false) FROM mg_rejestry WHERE id=:id_rej::bigint ",0);
            SqlAddParameterT<long>("id_rej", id_r);
            SqlOpenQuery(0);
            TW = (object[]) ReadSelect(0);
            // With no matching row nothing is changed, not even the combo reload.
            if(IsSelect)
            {
                // The last HideColumn argument means hide, so a true flag here passes false and
                // shows the columns.
                if(TW[0])
                {
                    HideColumn("SR01VELSAVIK", "id_ks_waluta", false);
                    HideColumn("SR01VELSAVIK", "data_kurs", false);
                    HideColumn("SR01VELSAVIK", "nr_tabeli", false);
                    HideColumn("SR01VELSAVIK", "kurs", false);
                    HideColumn("id_sl_bank_w", false);
                }
                else
                {
                    HideColumn("SR01VELSAVIK", "id_ks_waluta", true);
                    HideColumn("SR01VELSAVIK", "data_kurs", true);
                    HideColumn("SR01VELSAVIK", "nr_tabeli", true);
                    HideColumn("SR01VELSAVIK", "kurs", true);
                    HideColumn("id_sl_bank_w", true);
                }
                ReloadComboData("SR01", "ldekr");
                if(!TW[1])
                {
                    HideButton("BSR01PA",      true);
                    HideButton("BSR01PAR",      true);
                }
                else
                {
                    HideButton("BSR01PA",      false);
                    HideButton("BSR01PAR",      false);
                }
            }
            return;
        }
    }
}
