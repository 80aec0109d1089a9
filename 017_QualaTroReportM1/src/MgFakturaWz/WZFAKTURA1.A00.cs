/*
 * Picks how A09 runs: once normally, or once per selected mg_velsavik row when the SR01VELSAVIK
 * panel has a grid selection, with the row copied into t_velsavik9 before each run.
 */
using QualaTro.Algor;
using System;
using System.Drawing.Printing;

namespace QualaTro.Report.M1.MgFakturaWz
{
    public partial class WZFAKTURA1 : ReportBase
    {
        public void A00()
        {
            ii = 0; pol_str = false; panelNameMulti = "";panelName = PanelName();
            if (panelName == "SR01VELSAVIK")
            {
                s_dok = " select id, zlepr, id_kontr_perso from mg_velsavik where 1=1 order by numer";
                st = GridSelRow();
                if (!IsEmpty(st))
                {
                    panelNameMulti = "SR01VELSAVIKMulti";
                    // The selection is spliced into an IN list, so st must already be
                    // comma-separated ids.
                    s_dok = s_dok.Replace("1=1", " id in (" + st + ")");
                    SqlSetCommand(s_dok);
                    SqlOpenQuery(25);
                    b_start = 0;
                    object trad0;
                    while (SqlRead(25, out trad0))
                    {
                        t_velsavik9 = TablCopy(trad0);
                        // Drops the "FK" entry left by the previous pass before A09 runs again.
                        DTVRemove("FK");
                        A09();
                        // b_start is 0 on the first record and 1 on the second.
                        b_start = b_start + 1;
                    }
                    return;
                }
                // Matching panel without a selection gives one ordinary run, with panelNameMulti
                // left empty.
                A09();
                return;
            }
            A09();
        }
    }
}
