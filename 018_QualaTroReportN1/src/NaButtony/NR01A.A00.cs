/*
 * Runs A09 once per selected record on panel NR01 when grid rows are selected, and once otherwise.
 * In the multi-row case each row is loaded into t_velsavik, with b_start counting earlier rows.
 */
using QualaTro.Algor;

namespace QualaTro.Report.N1.NaButtony
{
    public partial class NR01A : ReportBase
    {
        public void A00() //Ustawienia raportu ogłoszenie
        {
            panelNameMulti = "";
            panelName = PanelName();
            pol_str = false;
            //==========================================================================
            if (panelName == "NR01")
            {
                s_dok = " SELECT id, zlepr, id_kontr_perso FROM na_velsavik WHERE 1=1 ORDER BY numer";
                st = GridSelRow();
                if (!IsEmpty(st))
                {
                    panelNameMulti = "NR01Multi";
                    // Swaps the always-true filter for the selected ids, so a selection of "3,7"
                    // gives "id in (3,7)".
                    s_dok = Replace(s_dok, "1=1", " id in (" + st + ")");
                    SqlSetCommand(s_dok);
                    SqlOpenQuery(25, null);
                    // Starts at 0, so A09 sees 0 for the first record, 1 for the second.
                    b_start = 0;
                    object row;
                    while (SqlRead(25, out row))
                    {
                        t_velsavik = TablCopy(row);
                        // Runs before every A09 call, once per row.
                        DTVRemove("FK");
                        A09();
                        b_start = b_start + 1;
                    }
                    return;
                }
                A09(); //pojedynczy dokument
                return;
            }
            A09(); //folder dokumentów
        }
    }
}
