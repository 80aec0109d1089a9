/*
 * Asks whether to load zinc-coating thickness measurements for the current master record, then has
 * the user pick a foreman and loads them. For panels OCR08 and OCP03 the question names the master
 * row's numer and lporz. Other panels name the traverse found through the parent record.
 */
using QualaTro.Algor.M1;
using System.Data.SqlClient;
using System.Windows.Forms;
namespace QualaTro.Algor.M1.OcFunkcje
{
    public class BOC_POMIARYW : AlgorBase
    {
        public void A00()
        {
            pn = MasterPanelName();
            // panel poręczy OCR08
            T = (object[])ReadFieldMaster(new string[] { "id", "numer", "lporz" });
            if (pn == "OCR08" || pn == "OCP03")
            {
                pyt = "Czy wczytać pomiary grubości ocynku dla PZ " + ToString(T[1]) +
                   " PP " + ToString(T[2]) + " ?";
            }
            else
            {
                // The traverse lookup runs before the empty-id check below, so it happens even
                // when no question is shown.
                T1 = (object[])ReadFieldMasterMaster(new string[] { "id_oc_podwieszanie" });
                SqlSetCommand(" SELECT s.numer FROM ocynk.sl_trawersa s "
                + "JOIN ocynk.oc_podwieszanie p ON p.id_sl_trawersa = s.id "
                + "WHERE p.id = :_id_oc_podwieszanie ", 0);
                SqlAddParameterT<long>("_id_oc_podwieszanie", T1[0]);
                SqlOpenQuery(0, null); TR = (object[])ReadSelect(0);
                pyt = "Czy wczytać pomiary grubości ocynku dla trawersy " + ToString(TR[0]) + " ?";
            }

            // No question or load happens when the master row has no id.
            if (!IsEmpty(T[0]))
            {
                k = ShowM(pyt, "Komunikat", 4,1);
                if (k == 6)
                {
                    // The combo offers only two fixed foreman values.
                    string rs = MyInputBox("ComboBox", "Wybierz brygadzistę", "0", "SELECT 'Brygadzista 1' as v, 'Brygadzista 1' as k UNION SELECT 'Brygadzista 2' as v, 'Brygadzista 2' ORDER BY v");
                    if(rs != "Cancel")
                    {
                        LoadMeasurements(rs);
                        // Refreshing OC_POMIARY makes the newly loaded measurements appear.
                        GridRefresh("OC_POMIARY");
                    }
                }

            }
            
        }
    }
}
