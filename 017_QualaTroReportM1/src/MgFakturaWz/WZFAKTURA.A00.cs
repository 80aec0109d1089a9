/*
 * Resets per-run state and runs A09 once, or, on the SR01VELSAVIK panel with grid rows selected,
 * once per selected mg_velsavik row in numer order.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgFakturaWz
{
    public partial class WZFAKTURA : ReportBase
    {
        public void A00()
        {
            ii = 0;
            pol_str = false;
            panelNameMulti = "";
            panelName = PanelName();
            if (panelName == "SR01VELSAVIK")
            {
                s_dok = " select id,zlepr,id_kontr_perso from mg_velsavik where 1=1 order by numer";
                st = GridSelRow();
                if (!IsEmpty(st))
                {
                    panelNameMulti = "SR01VELSAVIKMulti";
                    // Swapping the "1=1" placeholder limits the query to the selected ids, so st
                    // must be a comma-separated id list.
                    s_dok = Replace(s_dok, "1=1", " id in (" + st + ")");
                    SqlSetCommand(s_dok);
                    SqlOpenQuery(25);
                    // A09 sees b_start as 0 on the first row, 1 on the second, and so on.
                    b_start = 0;
                    object tmp;
                    while (SqlRead(25, out tmp))
                    {
                        t_velsavik9 = TablCopy(tmp);
                        DTVRemove("FK");
                        A09();
                        b_start = b_start + 1;
                    }
                }
                else
                {
                    // With no selection, panelNameMulti stays empty.
                    A09();
                }
            }
            else
            {
                A09();
            }
            i = 1;
        }
    }
}
