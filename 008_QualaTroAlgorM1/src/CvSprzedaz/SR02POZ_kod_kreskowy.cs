/*
 * Handles barcode entry on sales lines by passing the code, product id and id_mg_velsavik to the
 * database function mg.mg_kpr_sklep, which returns a product id. A03 stores that id and, when a
 * code was typed, saves the line and starts a new one. A04 runs only while the master has no
 * receipt number, and it either fills the line from v_kpr or calls OpenKropki.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.CvSprzedaz
{
    public class SR02POZ_kod_kreskowy:AlgorBase
    {

        public void A03()
        {
            TGr = ReadField2("kod_kreskowy","id_mg_kpr","id_mg_velsavik");

            SqlSetCommand(" SELECT mg.mg_kpr_sklep(:kk::VARCHAR,:id_kpr::BIGINT,:id_velsavik::BIGINT) ");

            SqlAddParameter("kk", TGr[0]);
            SqlAddParameter("id_kpr", TGr[1]);
            SqlAddParameter("id_velsavik", TGr[2]);

            SqlOpenQuery();

            TInd = ReadSelect();

            SaveField("id_mg_kpr", TInd[0]);

            // Only a non-empty barcode saves the line and adds a new one. With an empty code, the
            // id is stored but the current row stays.
            if (Length(TGr[0]) > 0)
            {
                PanelSetCurrentCell("id_mg_kpr");
                PanelSave();
                PanelAdd();
                RefreshCounters("SR02");
                PanelSetCurrentCell("kod_kreskowy");
            }
        }

        public void A04()
        {
            
            var nr_paragonu = ReadFieldMaster("nr_paragonu");

            // Once a receipt number is set, A04 does nothing.
            if (!IsEmpty(nr_paragonu[0]))
                return;

            TGr = ReadField2("kod_kreskowy", "id_mg_kpr", "id_mg_velsavik", "opera");

            SqlSetCommand(" SELECT mg.mg_kpr_sklep(:kk::VARCHAR,:id_kpr::BIGINT,:id_velsavik::BIGINT) ");

            SqlAddParameter("kk", TGr[0]);
            SqlAddParameter("id_kpr", TGr[1]);
            SqlAddParameter("id_velsavik", TGr[2]);

            SqlOpenQuery();

            TInd = ReadSelect();

            // The line is filled only when an id was resolved and opera is "2". Otherwise focus
            // goes to id_mg_kpr.
            if (!IsEmpty(TInd[0]) && TGr[3]=="2")
            {
                s1 = @"
            		SELECT v.nazwa, v.id_mg_jmiar, sl.id_sl_vat, v.pkwiu, v.cena0, v.nr_seryjny, v.d_waznosci, v.cena3
            		FROM v_kpr v
            		left join mg_slin sl on sl.id=v.id_mg_slin
            		WHERE v.id = :id_k
            	";

                SqlSetCommand(s1);
                SqlAddParameter("id_k", TInd[0]);
                SqlOpenQuery();
                TKpr = ReadSelect();


                // Quantity is fixed at 1, and TKpr[0] to TKpr[7] follow the SELECT column order.
                SaveField("id_mg_kpr", TInd[0], "ilosc", 1d, "nazwa2", TKpr[0], "id_mg_jmiar", TKpr[1], "id_sl_vat", TKpr[2], "pkwiu", TKpr[3], "cena0", TKpr[4], "nr_seryjny", TKpr[5], "d_waznosci", TKpr[6], "cena3", TKpr[7]);

                PanelSave();
            }
            else
            {
                PanelSetCurrentCell("id_mg_kpr");
                OpenKropki();
            }

            RefreshCounters("SR02");
        }
    }
}
